/*
 * Sets up an Agent for tests with its log captured in memory and its state changes counted. NLog
 * is configured once per AppDomain, and each harness clears the shared log and sets the connection
 * mode before the test calls Init. Tests read log lines by prefix and poll with WaitFor, and
 * disposing the harness runs the agent's exit handler and Stop. Parallel runs are turned off
 * because the log, the settings and Program.SocketServerAddress are shared statics.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using KKMAgent.Logic;
using KKMAgent.Properties;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KKMAgent.Tests
{
    /// <summary>
    /// An Agent as Program joins it, with the agent's log lines kept in memory.
    /// </summary>
    public sealed class AgentHarness : IDisposable
    {
        /// <summary>
        /// Only the message text is kept, so Lines can match on the start of what the agent logged.
        /// </summary>
        static readonly MemoryTarget Log = new MemoryTarget { Layout = "${message}" };

        public readonly Agent Agent = new Agent();
        public int StateChanges;

        static AgentHarness()
        {
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(Log);
            LogManager.Configuration = config;
        }

        public AgentHarness(ConnectionModeWork mode)
        {
            // The target is static and shared by all harnesses, so lines from an earlier test are
            // dropped here.
            Log.Logs.Clear();
            Settings.Default.ConnectionMode = (int)mode;
            Agent.QueueStateChanged += (sender, e) => Interlocked.Increment(ref StateChanges);
        }

        public static string SoundPath(string file) => Path.Combine(Path.GetDirectoryName(typeof(Agent).Assembly.Location), "sound/" + file);

        /// <summary>
        /// ToArray takes a copy first, because the agent may still be logging from other threads.
        /// </summary>
        public static string[] Lines(string prefix) => Log.Logs.ToArray().Where(line => line.StartsWith(prefix)).ToArray();

        /// <summary>
        /// Polls every 50 ms until the condition holds or the time runs out, then asserts it, so a
        /// timeout fails the test instead of returning quietly.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 15)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        public void Dispose()
        {
            Agent.ProcessExit(this, EventArgs.Empty);
            Agent.Stop();
        }
    }
}
