using BrataTix.Module.PrepareLessions.Views;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using System.Threading.Tasks;
using System.Windows;

namespace BrataTix.Module.PrepareLessions
{
	public class ModulePrepareLessions : IModule
	{
		public delegate void DeleFunc();
		private IRegionManager regionManager;
		public ModulePrepareLessions(IRegionManager regionManager)
		{
			this.regionManager = regionManager;
		}
		public void Initialize()
		{
			// The view is registered later, on the UI dispatcher, so Initialize returns before the
			// view is registered with its region.
			Task.Factory.StartNew(delegate
			{
				Application.Current.Dispatcher.BeginInvoke(new DeleFunc(Func));
			});
		}
		public void Func()
		{
			// The region name must match the one the shell declares, or the view never appears.
			this.regionManager.RegisterViewWithRegion("BrataTix.Module.PrepareLessions", typeof(PL_UI));
		}
	}
}
