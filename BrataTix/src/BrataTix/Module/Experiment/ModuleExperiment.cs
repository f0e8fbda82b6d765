/*
 * Prism module whose initialization registers the experiment button view and the experiment panel
 * view with their named regions. The registration is queued onto the WPF dispatcher from a
 * background task, so Initialize returns before either view is created.
 */
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using BrataTix.Module.Experiment.Views;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace BrataTix.Module.Experiment
{
    public class ModuleExperiment : IModule
    {
        IRegionManager regionManager;

        public ModuleExperiment(IRegionManager regionManager)
        {
            this.regionManager = regionManager;
        }

        public void Initialize()
        {
            Task.Factory.StartNew(() =>
            {
                Application.Current.Dispatcher.BeginInvoke(new DeleFunc(Func));
            });
        }

        public delegate void DeleFunc();

        public void Func()
        {
            // With Prism view discovery, each view type is created when its named region is
            // created, or at once if the region already exists.
            regionManager.RegisterViewWithRegion("BrataTix.Module.ExperimentButton", typeof(ExperimentUI));
            regionManager.RegisterViewWithRegion("BrataTix.Module.Experiment", typeof(UCExperiment));
        }
    }
}
