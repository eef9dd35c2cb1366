/*
 * Tests the RabbitMQ mode. The first test publishes to the "electron-beep" exchange under the
 * agent's id and checks which sounds get played. The second runs the agent against a port where no
 * broker listens and checks that it keeps retrying until Stop ends the attempts.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using KKMAgent.Logic;
using RabbitMQ.Client;
using Xunit;

namespace KKMAgent.Tests
{
    /// <summary>
    /// Needs the broker on 127.0.0.1 that stubs/start.sh starts.
    /// </summary>
    public class RabbitModeTests
    {
        [Fact]
        public void PlaysTheSoundsThatArePublishedForTheAgent()
        {
            // A random id gives the agent its own queue, "electron-sound-" plus the id, so
            // messages left over from earlier runs are not picked up; the queue is deleted at the
            // end.
            var id = new Random().Next(1000, 9999).ToString();
            using (var harness = new AgentHarness(ConnectionModeWork.Rabbit))
            using (var connection = new ConnectionFactory { Uri = new Uri(ConfigurationManager.ConnectionStrings["MQ"].ConnectionString) }.CreateConnection())
            using (var channel = connection.CreateModel())
            {
                harness.Agent.Init(id);
                Assert.True(harness.Agent.IsConnected());
                // Exactly one state change is expected from a successful Init.
                Assert.Equal(1, harness.StateChanges);

                // "delivery" should play delivery.wav, "custom" the file it names, and "nothing"
                // gives a Play line with no path after it.
                foreach (var body in new[] { "{\"Type\":\"delivery\"}", "{\"Type\":\"custom\",\"FileName\":\"own.wav\"}", "{\"Type\":\"nothing\"}" })
                {
                    channel.BasicPublish("electron-beep", id, null, Encoding.UTF8.GetBytes(body));
                }

                AgentHarness.WaitFor(() => AgentHarness.Lines("Play").Length == 3);
                // The lines are sorted before comparing, so the order in which the three messages
                // are handled does not matter.
                Assert.Equal(
                    new[] { "Play custom " + AgentHarness.SoundPath("own.wav"), "Play delivery " + AgentHarness.SoundPath("delivery.wav"), "Play nothing " },
                    AgentHarness.Lines("Play").OrderBy(line => line));
                channel.QueueDelete("electron-sound-" + id);
            }
        }

        [Fact]
        public void KeepsTryingWhileTheBrokerIsClosedAndStopsWithStop()
        {
            var configFile = Path.GetTempFileName();
            // A copy of the test config with the broker's port changed to 1, where nothing
            // listens.
            File.WriteAllText(configFile, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("127.0.0.1:5672", "127.0.0.1:1"));
            // ConfigurationManager reads the config file of its own AppDomain, so a fresh domain
            // is needed for the agent to see the changed connection string.
            var domain = AppDomain.CreateDomain("closed broker", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configFile });
            try
            {
                domain.DoCallBack(ClosedBroker);
            }
            finally
            {
                // The temporary config is removed even when the assertions in the other domain
                // fail.
                File.Delete(configFile);
            }
        }

        static void ClosedBroker()
        {
            var harness = new AgentHarness(ConnectionModeWork.Rabbit);
            harness.Agent.Init("1");
            Assert.False(harness.Agent.IsConnected());

            // At least three attempts show that the agent retries by itself and does not give up
            // after one failure.
            AgentHarness.WaitFor(() => AgentHarness.Lines("Try connect").Length >= 3);
            harness.Dispose();
            var tries = AgentHarness.Lines("Try connect").Length;
            // Six quiet seconds with no new "Try connect" lines show that Dispose, through Stop,
            // ended the retry loop.
            Thread.Sleep(6000);
            Assert.Equal(tries, AgentHarness.Lines("Try connect").Length);
            Assert.False(harness.Agent.IsConnected());
        }
    }
}
