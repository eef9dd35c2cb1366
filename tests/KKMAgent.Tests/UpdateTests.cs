using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using KKMAgent.Logic;
using Xunit;

namespace KKMAgent.Tests
{
    /// <summary>
    /// The distribution server at the address that the test config names, serving the given paths.
    /// </summary>
    sealed class DistributionServer : System.IDisposable
    {
        readonly HttpListener _Listener = new HttpListener();
        public readonly ConcurrentQueue<string> Requested = new ConcurrentQueue<string>();

        public DistributionServer(Dictionary<string, string> files)
        {
            _Listener.Prefixes.Add("http://127.0.0.1:18080/");
            _Listener.Start();
            // Requests are served one after another on a background task; Requested records each
            // path before the reply goes out.
            Task.Run(() =>
            {
                while (_Listener.IsListening)
                {
                    var context = _Listener.GetContext();
                    Requested.Enqueue(context.Request.Url.AbsolutePath);
                    var body = Encoding.UTF8.GetBytes(files[context.Request.Url.AbsolutePath]);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
        }

        public void Dispose() => _Listener.Close();
    }

    public class UpdateTests
    {
        /// <summary>
        /// Returns null instead of throwing while the file or its folder is missing or still in
        /// use, so WaitFor can keep polling.
        /// </summary>
        static string Read(string path)
        {
            try
            {
                return File.ReadAllText(path);
            }
            catch (IOException)
            {
                return null;
            }
        }

        [Fact]
        public void SoundUpdateFetchesMissingAndChangedFilesOnly()
        {
            // A directory listing with each file's size in its last column: same.wav 4,
            // changed.wav 7 and new%20sound.wav 3, which match the bodies served below.
            var index = "<html>\r\n<head><title>Index of /dist/sound/</title></head>\r\n<body>\r\n<h1>Index of /dist/sound/</h1><hr><pre><a href=\"../\">../</a>\r\n"
                + "<a href=\"same.wav\">same.wav</a>                                           13-Dec-2026 14:58                   4\r\n"
                + "<a href=\"changed.wav\">changed.wav</a>                                        13-Dec-2026 14:58                   7\r\n"
                + "<a href=\"new%20sound.wav\">new sound.wav</a>                                      13-Dec-2026 14:58                   3\r\n"
                + "</pre><hr></body>\r\n</html>\r\n";
            // With an empty name this gives the sound folder with a trailing "/", so file names
            // can be added directly.
            var sound = AgentHarness.SoundPath("");
            if (Directory.Exists(sound))
            {
                // Removing the folder makes the first run start from nothing.
                Directory.Delete(sound, true);
            }

            using (var server = new DistributionServer(new Dictionary<string, string>
            {
                ["/dist/sound/"] = index, ["/dist/sound/same.wav"] = "dist", ["/dist/sound/changed.wav"] = "changed", ["/dist/sound/new%20sound.wav"] = "new"
            }))
            {
                // First start: no sound folder yet, and a working directory other than the program's.
                var home = Environment.CurrentDirectory;
                // A temporary working directory checks that the files land beside the program, not
                // in the current directory.
                Environment.CurrentDirectory = Path.GetTempPath();
                try
                {
                    AutoUpdateSounds.Worker();
                }
                finally
                {
                    Environment.CurrentDirectory = home;
                }
                // Waited for rather than checked at once, since the files appear some time after
                // Worker is called.
                AgentHarness.WaitFor(() => Read(sound + "new sound.wav") == "new");

                // Second round: new sound.wav is missing, changed.wav holds 3 bytes against a
                // listed 7, and same.wav holds "mine", 4 bytes, the same as listed.
                File.Delete(sound + "new sound.wav");
                File.WriteAllText(sound + "changed.wav", "old");
                File.WriteAllText(sound + "same.wav", "mine");
                // Empties the request log so that the check below sees only the second run.
                while (server.Requested.TryDequeue(out _))
                {
                }
                AutoUpdateSounds.Worker();
                AgentHarness.WaitFor(() => Read(sound + "new sound.wav") == "new");
                Assert.Equal("changed", File.ReadAllText(sound + "changed.wav"));
                // same.wav keeps "mine" and is never requested, so a file whose size equals the
                // listed size is left alone even when its content differs.
                Assert.Equal("mine", File.ReadAllText(sound + "same.wav"));
                Assert.DoesNotContain("/dist/sound/same.wav", server.Requested);
            }
        }

        [Fact]
        public void UpdateCheckAsksForTheXmlThatTheConfigNames()
        {
            using (var server = new DistributionServer(new Dictionary<string, string> { ["/dist/sound-agent/jmSound.xml"] = "<item><version>9.0.0.0</version></item>" }))
            {
                AutoUpdate.Check();
                AgentHarness.WaitFor(() => server.Requested.Contains("/dist/sound-agent/jmSound.xml"));
            }
        }
    }
}
