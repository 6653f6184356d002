using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using Xunit;

namespace Brineria.API.Client.Tests
{
    /// <summary>
    /// Starts the stub service from stubs/BrineriaApi on the address in App.config before the
    /// tests, and stops it after them.
    /// </summary>
    public sealed class StubService : IDisposable
    {
        public static string Url => ConfigurationManager.AppSettings["BrineriaApiUrl"];

        private readonly Process _process;

        public StubService()
        {
            var stub = typeof(StubService).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "StubAssembly").Value;
            _process = Process.Start(new ProcessStartInfo("dotnet") { ArgumentList = { stub, "--urls", Url.TrimEnd('/') } });

            using var http = new HttpClient();
            for (var tries = 0; ; tries++)
            {
                try
                {
                    http.GetAsync(Url).Wait();
                    return;
                }
                catch (AggregateException) when (tries < 150)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public void Dispose()
        {
            _process.Kill(true);
            _process.Dispose();
        }
    }

    /// <summary>
    /// Every test class is in this one collection, so they share the stub and run one at a time:
    /// the app settings test changes settings that the others read.
    /// </summary>
    [CollectionDefinition("Stub")]
    public class StubCollection : ICollectionFixture<StubService> { }
}
