using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Web;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("Tests.TestSetup", "Tests")]

namespace Tests
{
    /// <summary>
    /// Runs once before any test. Under Mono, System.Web's first use in a domain that is not the
    /// default one swaps the domain's configuration for the web one, which outside a web host has
    /// no appSettings; this keeps the test assembly's App.config in place.
    /// </summary>
    public class TestSetup : XunitTestFramework
    {
        public TestSetup(IMessageSink messageSink) : base(messageSink)
        {
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            ConfigurationManager.AppSettings.Get(0);
            object own = system.GetValue(null);
            RuntimeHelpers.RunClassConstructor(typeof(HttpRuntime).TypeHandle);
            system.SetValue(null, own);
        }
    }
}
