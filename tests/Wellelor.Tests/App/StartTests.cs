/*
 * Runs the stub Android host launcher as a separate dotnet process against a backend, then checks
 * its combined output for the lines it prints about app start, Android Auto browsing and playback.
 * RunLauncher is the shared path for both tests. It finds the host dll from the test output
 * directory and passes the API base in the WELLELOR_API_BASE environment variable. It then waits
 * for the process to exit and returns the exit code with the output. One test starts a real
 * server; the other points at a port where nothing listens.
 */
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Wellelor.Tests.App
{
    /// <summary>
    /// The start runs in the Android host launcher's own process: the part factories set up once per
    /// process, and the library tests here set them up on containers of their own.
    /// </summary>
    public class StartTests
    {
        private static async Task<(int ExitCode, string Output)> RunLauncher(string apiBase)
        {
            var testDir = Path.TrimEndingDirectorySeparator(System.AppContext.BaseDirectory);
            // Swaps the tests/Wellelor.Tests segment of the output path for stubs/AndroidHost, so
            // …/tests/Wellelor.Tests/bin/Debug becomes
            // …/stubs/AndroidHost/bin/Debug/AndroidHost.dll; the quotes keep paths with spaces as
            // one argument.
            var hostDll = Path.Combine(testDir.Replace(Path.Combine("tests", "Wellelor.Tests"), Path.Combine("stubs", "AndroidHost")), "AndroidHost.dll");
            var start = new ProcessStartInfo("dotnet", "\"" + hostDll + "\"") { RedirectStandardOutput = true, RedirectStandardError = true };
            start.Environment["WELLELOR_API_BASE"] = apiBase;
            using var process = Process.Start(start);
            // Both streams are read concurrently before waiting, so a full pipe on either side
            // cannot block the child and stall WaitForExit.
            var output = process.StandardOutput.ReadToEndAsync();
            var errors = process.StandardError.ReadToEndAsync();
            Assert.True(process.WaitForExit(120000), "the launcher did not end");
            // Standard output comes first and standard error after it, so the assertions search
            // one string rather than interleaved lines.
            return (process.ExitCode, await output + await errors);
        }

        [Fact]
        public async Task TheAppStartsAndAndroidAutoBrowsesAndPlaysAChannelFromTheServer()
        {
            // Port 0 lets the server pick a free port, exposed through ApiBase.
            await using var server = await WellelorBackEnd.WellelorServer.StartAsync(0);
            var (exitCode, output) = await RunLauncher(server.ApiBase);

            Assert.True(exitCode == 0, output);
            Assert.Contains("WellelorApplication.OnCreate done", output);
            // The trailing newline pins the whole line, so extra layouts after HeaderLayout would
            // fail the match.
            Assert.Contains("current activity: MainActivity, main layout WellelorMainLayerLayout: ConstraintLayout, ConstraintLayout, HeaderLayout\n", output);
            Assert.Contains("services resolved: 15/15\n", output);
            Assert.Contains("root: __ROOT__", output);
            Assert.Contains("tab __CHANNELS__: Channels", output);
            Assert.Contains("    open __GENRE__/g-rock: Rock", output);
            Assert.Contains("    play c-classic-rock: Classic Rock", output);
            Assert.Contains("play c-classic-rock\n", output);
            // Line by line: the app's logs, written from other threads, may come between them.
            Assert.Contains("state: Playing\n", output);
            Assert.Contains("title: Highway Song\n", output);
            Assert.Contains("artist: The Rollers", output);
        }

        [Fact]
        public async Task WhenTheServerRefusesAndroidAutoGetsTheRootButNoTabsAndTheSessionShowsTheError()
        {
            // Binding port 0 and stopping at once yields a port with no listener, so the
            // launcher's calls are refused.
            var port = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            port.Start();
            var apiBase = $"http://127.0.0.1:{((System.Net.IPEndPoint)port.LocalEndpoint).Port}/api/";
            port.Stop();
            var (exitCode, output) = await RunLauncher(apiBase);

            // Exit code 1 is the launcher's result when nothing could be played.
            Assert.Equal(1, exitCode);
            Assert.Contains("root: __ROOT__", output);
            // The trailing space matches only tab lines, so the assertion proves no tab was listed
            // under the root.
            Assert.DoesNotContain("tab ", output);
            Assert.Contains("nothing to play\n", output);
            Assert.Contains("state: Paused\n", output);
            Assert.Contains("title: Something went wrong", output);
        }
    }
}
