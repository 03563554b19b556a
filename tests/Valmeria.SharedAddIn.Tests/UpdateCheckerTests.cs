using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Valmeria.SharedAddIn.Tests
{
    /// <summary>
    /// The update checker against a version feed served by the test on 127.0.0.1.
    /// </summary>
    public class UpdateCheckerTests : IDisposable
    {
        private const string CurrentVersion = "3.1.9.0";
        private readonly HttpListener listener = new HttpListener();
        private readonly UpdateCheckerProduct product;
        private readonly Settings settings = new Settings();
        private string answer;
        private string userAgent;

        private sealed class Settings : ISharedSettings
        {
            public bool EnableAutoUpdates => true;
            public string UpdateCheckLastVersion { get; set; }
            public string UpdateCheckLastVersionNotified { get; set; }
            public void Save() { }
        }

        public UpdateCheckerTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var uri = new Uri($"http://127.0.0.1:{port}/version/");
            listener.Prefixes.Add(uri.AbsoluteUri);
            listener.Start();
            Task.Run(Serve);
            product = new UpdateCheckerProduct(uri, "TestChecker", "1.0", "https://vendor.example/product");
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                var context = await listener.GetContextAsync();
                userAgent = context.Request.UserAgent;
                var body = Encoding.UTF8.GetBytes(answer);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();

        private UpdateChecker Checker(string latestVersion, string downloadUrl = "https://vendor.example/get")
        {
            answer = $"{{\"latestVersion\": \"{latestVersion}\", \"downloadUrl\": \"{downloadUrl}\"}}";
            return new UpdateChecker(product, CurrentVersion, settings, true);
        }

        [Fact]
        public async Task VersionsCompareByNumberNotText()
        {
            Assert.True(await Checker("3.1.10.0").CheckForUpdateAsync(false));
            Assert.Equal("3.1.10.0", settings.UpdateCheckLastVersion);
            Assert.Equal("TestChecker/1.0 (+https://vendor.example/product)", userAgent);
        }

        [Fact]
        public async Task DownloadUrlGetsVersionAndFreeModeFilledIn()
        {
            var checker = Checker("3.2.0.0", "https://vendor.example/get?v=${VERSION}&free=${FREEMODE}");

            Assert.Equal("https://vendor.example/get?v=3.1.9.0&free=y", await checker.GetDownloadUrlAsync());
        }
    }
}
