using BrataTix.Module.WebDisk.ViewModel;
using BrataTix.Module.WebDisk.Views;
using Microsoft.Practices.Prism.Events;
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
		private IEventAggregator eventAggregator;
		public ModuleWebDisk(IRegionManager regionManager, IEventAggregator eventAggregator)
		{
			this.regionManager = regionManager;
			this.eventAggregator = eventAggregator;
		}
		public void Initialize()
		{
			// 在线编辑 listens from the start for the item menu's OnlineEditWebdiskFileEvent.
			new OnlineEdit(eventAggregator);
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
