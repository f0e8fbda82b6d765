/*
 * Tests LoadModuleMethod, which loads a Prism module by name through the static moduleManager and
 * reports true or false to a callback. Three sample modules record through static fields how they
 * were built and started: one succeeds, one throws, and one loads another from inside its own
 * Initialize. The constructor gives the loader a fresh ModuleManager over an on-demand catalog and
 * resets LoadFinishedModleList and the counters. All of this state is static and would otherwise
 * carry over between tests.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.ServiceLocation;
using Xunit;
using ModuleLoader = BrataTix.Common.LoadModule.LoadModule;

namespace BrataTix.Tests
{
    public class GoodModule : IModule
    {
        /// <summary>
        /// These fields are static so the test can read them after the module manager has created
        /// the instance and let it go.
        /// </summary>
        public static int Initialized;
        public static IEventAggregator Events;

        /// <summary>
        /// The manager's service locator must supply the IEventAggregator here, and the test then
        /// compares it by reference.
        /// </summary>
        public GoodModule(IEventAggregator events)
        {
            Events = events;
        }

        public void Initialize()
        {
            Initialized++;
        }
    }

    public class BrokenModule : IModule
    {
        public static int Attempts;

        public void Initialize()
        {
            Attempts++;
            // Throwing on every attempt lets the test check that a failed module is not marked as
            // loaded and is tried again.
            throw new InvalidOperationException("broken");
        }
    }

    /// <summary>A module whose start loads another on demand, so the two loads overlap.</summary>
    public class NestingModule : IModule
    {
        public static List<bool> Inner = new List<bool>();

        public void Initialize()
        {
            // This runs while Test.Nesting is itself still loading, so the inner request overlaps
            // the outer one.
            ModuleLoader.LoadModuleMethod("Test.Good", Inner.Add);
        }
    }

    /// <summary>Loading a module on demand through the module manager, as the parts do.</summary>
    public class LoadModuleTests
    {
        private readonly List<bool> results = new List<bool>();
        private readonly EventAggregator events = new EventAggregator();

        public LoadModuleTests()
        {
            var catalog = new ModuleCatalog()
                .AddModule("Test.Good", typeof(GoodModule).AssemblyQualifiedName, InitializationMode.OnDemand)
                .AddModule("Test.Broken", typeof(BrokenModule).AssemblyQualifiedName, InitializationMode.OnDemand)
                .AddModule("Test.Nesting", typeof(NestingModule).AssemblyQualifiedName, InitializationMode.OnDemand);
            // The locator holds the one events instance, so GoodModule must receive exactly that
            // object.
            ModuleLoader.moduleManager = new ModuleManager(catalog, new InstanceServiceLocator().Register<IEventAggregator>(events));
            ModuleLoader.LoadFinishedModleList.Clear();
            GoodModule.Initialized = 0;
            BrokenModule.Attempts = 0;
            NestingModule.Inner.Clear();
        }

        [Fact]
        public void ModuleIsCreatedWithItsServicesOnceAndReportsSuccess()
        {
            ModuleLoader.LoadModuleMethod("Test.Good", results.Add);
            ModuleLoader.LoadModuleMethod("Test.Good", results.Add);
            Assert.Equal(new[] { true, true }, results);
            // Both calls report true, but Initialize ran once: the second call found the module
            // already loaded.
            Assert.Equal(1, GoodModule.Initialized);
            Assert.Same(events, GoodModule.Events);
        }

        [Fact]
        public void FailedModuleReportsFalseAndIsTriedAgain()
        {
            ModuleLoader.LoadModuleMethod("Test.Broken", results.Add);
            ModuleLoader.LoadModuleMethod("Test.Broken", results.Add);
            Assert.Equal(new[] { false, false }, results);
            Assert.Equal(2, BrokenModule.Attempts);
        }

        [Fact]
        public void OverlappingLoadsEachAnswerTheirOwnCaller()
        {
            ModuleLoader.LoadModuleMethod("Test.Nesting", results.Add);
            // Each callback got exactly one true, so neither caller received the other's result.
            Assert.Equal(new[] { true }, NestingModule.Inner);
            Assert.Equal(new[] { true }, results);
        }

        [Fact]
        public void UnknownModuleIsLoggedAndReportsFalse()
        {
            ModuleLoader.LoadModuleMethod("Test.Missing", results.Add);
            Assert.Equal(new[] { false }, results);
        }
    }
}
