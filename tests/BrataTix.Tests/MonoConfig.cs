using System;
using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BrataTix.Tests
{
    /// <summary>
    /// Under Mono the first use of System.Web (HttpUtility, as RestFulCallService makes) swaps
    /// ConfigurationManager over to a web configuration that reads only machine.config, so the test
    /// config's appSettings and client endpoints vanish for every later test. When the test
    /// assembly loads, this takes that swap once and puts the program's configuration back.
    /// </summary>
    internal static class MonoConfig
    {
        [ModuleInitializer]
        internal static void KeepProgramConfig()
        {
            FieldInfo field = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            if (Type.GetType("Mono.Runtime") == null || field == null)
                return;
            var settings = ConfigurationManager.AppSettings; // sets the program configuration up
            object system = field.GetValue(null);
            System.Web.HttpUtility.UrlEncode(" ");
            field.SetValue(null, system);
        }
    }
}

namespace OrganizationServer
{
    /// <summary>
    /// Mono's WCF looks a config endpoint's contract name up as a type, first in each loaded assembly
    /// by that name and then by scanning all their types; the scan fails on BrataTix.Common, whose WPF
    /// types cannot load under Mono. A type of that name here ends the lookup before the scan. .NET
    /// matches the contract by ConfigurationName and never looks at this type.
    /// </summary>
    internal interface OrganizationServiceSoap : BrataTix.Common.OrganizationServer.OrganizationServiceSoap { }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
