/*
 * Prism module that, once initialized, registers the VersionHistoryUI view with the
 * "BrataTix.Module.VersionHistory" region by way of the WPF dispatcher.
 */
using BrataTix.Module.VersionHistory.ViewModel;
using BrataTix.Module.VersionHistory.Views;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace BrataTix.Module.VersionHistory
{
	public class ModuleVersionHistory : IModule
	{
		public delegate void DeleFunc();
		private IRegionManager regionManager;
		public ModuleVersionHistory(IRegionManager regionManager)
		{
			this.regionManager = regionManager;
		}
		public void Initialize()
		{
			// The background task only posts Func to the UI dispatcher, so the registration runs
			// later on the UI thread, after Initialize has returned.
			Task.Factory.StartNew(delegate
			{
				Application.Current.Dispatcher.BeginInvoke(new DeleFunc(Func));
			});
		}
		public void Func()
		{
			this.regionManager.RegisterViewWithRegion("BrataTix.Module.VersionHistory", typeof(VersionHistoryUI));
		}
	}
}
