// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity (not served): a module catalog and a module
// manager that creates a catalogued module by name, hands its constructor the services it asks for,
// calls Initialize and raises LoadModuleCompleted.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.ServiceLocation;

namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    public enum InitializationMode
    {
        WhenAvailable,
        OnDemand
    }

    public class ModuleInfo
    {
        public ModuleInfo(string moduleName, string moduleType, InitializationMode initializationMode)
        {
            ModuleName = moduleName;
            ModuleType = moduleType;
            InitializationMode = initializationMode;
        }

        public string ModuleName { get; private set; }
        /// <summary>Assembly-qualified name of the module class.</summary>
        public string ModuleType { get; private set; }
        public InitializationMode InitializationMode { get; private set; }
        public bool IsInitialized { get; internal set; }
    }

    public class ModuleCatalog
    {
        private readonly List<ModuleInfo> modules = new List<ModuleInfo>();

        public IEnumerable<ModuleInfo> Modules { get { return modules; } }

        /// <summary>
        /// Takes no dependsOn list, so Run initializes modules in catalog order, unlike Prism,
        /// which orders them by their declared dependencies.
        /// </summary>
        public ModuleCatalog AddModule(string moduleName, string moduleType, InitializationMode mode)
        {
            modules.Add(new ModuleInfo(moduleName, moduleType, mode));
            return this;
        }
    }

    public class LoadModuleCompletedEventArgs : EventArgs
    {
        public LoadModuleCompletedEventArgs(ModuleInfo moduleInfo, Exception error)
        {
            ModuleInfo = moduleInfo;
            Error = error;
        }

        public ModuleInfo ModuleInfo { get; private set; }
        public Exception Error { get; private set; }
    }

    public class ModuleNotFoundException : Exception
    {
        public ModuleNotFoundException(string moduleName)
            : base("Module '" + moduleName + "' was not found in the catalog.")
        {
        }
    }

    public interface IModuleManager
    {
        void LoadModule(string moduleName);
        event EventHandler<LoadModuleCompletedEventArgs> LoadModuleCompleted;
    }

    public class ModuleManager : IModuleManager
    {
        private readonly ModuleCatalog catalog;
        private readonly IServiceLocator services;

        public ModuleManager(ModuleCatalog catalog, IServiceLocator services)
        {
            this.catalog = catalog;
            this.services = services;
        }

        public event EventHandler<LoadModuleCompletedEventArgs> LoadModuleCompleted;

        /// <summary>Initializes every module that is not loaded on demand.</summary>
        public void Run()
        {
            foreach (var module in catalog.Modules.Where(m => m.InitializationMode == InitializationMode.WhenAvailable).ToList())
                Initialize(module);
        }

        public void LoadModule(string moduleName)
        {
            var module = catalog.Modules.FirstOrDefault(m => m.ModuleName == moduleName);
            if (module == null)
                throw new ModuleNotFoundException(moduleName);
            Initialize(module);
        }

        private void Initialize(ModuleInfo module)
        {
            if (module.IsInitialized)
                return;
            Exception error = null;
            try
            {
                var type = Type.GetType(module.ModuleType, true);
                var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
                var args = ctor.GetParameters().Select(p => services.GetInstance(p.ParameterType)).ToArray();
                ((IModule)ctor.Invoke(args)).Initialize();
                module.IsInitialized = true;
            }
            catch (Exception ex)
            {
                // A failure is only reported through LoadModuleCompleted and the module stays
                // uninitialized, unlike Prism, which throws a ModuleInitializeException when a
                // module fails to initialize.
                error = ex;
            }
            var handler = LoadModuleCompleted;
            if (handler != null)
                handler(this, new LoadModuleCompletedEventArgs(module, error));
        }
    }
}
