using BrataTix.Module.WebDisk.Views;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using System.Threading.Tasks;
using System.Windows;

namespace BrataTix.Module.WebDisk
{
	public class ModuleWebDisk : IModule
	{
		public delegate void DeleFunc();
		private IRegionManager regionManager;
		public ModuleWebDisk(IRegionManager regionManager)
		{
			this.regionManager = regionManager;
		}
		public void Initialize()
		{
			// As in the other parts: the view is registered on the UI thread after Initialize.
			Task.Factory.StartNew(delegate
			{
				Application.Current.Dispatcher.BeginInvoke(new DeleFunc(Func));
			});
		}
		public void Func()
		{
			this.regionManager.RegisterViewWithRegion("BrataTix.Module.WebDisk", typeof(WebDiskUI));
		}
	}
}
