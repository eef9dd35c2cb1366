/*
 * Tests the socket service mode against a SocketServer on loopback. The agent registers its id
 * after the handshake, plays the sound for a "beep" event, joins a text message split over two
 * frames, ignores an open packet and goes offline when the server closes.
 */
using System.Linq;
using System.Text;
using KKMAgent.Logic;
using Xunit;

namespace KKMAgent.Tests
{
    public class SocketModeTests
    {
        static AgentHarness Connect(SocketServer server, string id)
        {
            // The static address must be set before Init, since the harness does not pass it to
            // the agent.
            Program.SocketServerAddress = server.Address;
            var harness = new AgentHarness(ConnectionModeWork.SocketService);
            harness.Agent.Init(id);
            // The listener is already started, so the agent's connection waits in the backlog
            // until Accept takes it and answers the handshake.
            server.Accept();
            return harness;
        }

        [Fact]
        public void RegistersAndPlaysTheSoundOfABeepFrame()
        {
            using (var server = new SocketServer())
            using (var harness = Connect(server, "42"))
            {
                // The "42" prefix is the Socket.IO event packet; the id is sent as a number, not a
                // string.
                Assert.Equal("42[\"setIdentifier\",{\"clientKey\":\"electron-beep\",\"identifier\":42}]", server.Receive());
                AgentHarness.WaitFor(() => harness.Agent.IsConnected());

                server.Send("42[\"beep\",{\"type\":\"delivery\"}]");
                AgentHarness.WaitFor(() => AgentHarness.Lines("Play").Length == 1);
                Assert.Equal("Play delivery " + AgentHarness.SoundPath("delivery.wav"), AgentHarness.Lines("Play")[0]);

                // A text message in two fragments, split inside the two bytes of "З".
                const string beep = "42[\"beep\",{\"type\":\"call\",\"text\":\"Звонок\"}]";
                var bytes = Encoding.UTF8.GetBytes(beep);
                // Opcode 0x01 is a text frame without FIN and 0x80 a final continuation frame, so
                // the agent must join the bytes before it decodes them as UTF-8.
                server.Frame(0x01, bytes.Take(beep.IndexOf('З') + 1).ToArray());
                server.Frame(0x80, bytes.Skip(beep.IndexOf('З') + 1).ToArray());
                AgentHarness.WaitFor(() => AgentHarness.Lines("Play").Length == 2);
                Assert.Contains("text receive: " + beep, AgentHarness.Lines("text receive"));
            }
        }

        [Fact]
        public void SkipsOpenFramesAndGoesOfflineWhenTheServerCloses()
        {
            using (var server = new SocketServer())
            using (var harness = Connect(server, "7"))
            {
                server.Receive();
                AgentHarness.WaitFor(() => harness.Agent.IsConnected());
                var changes = harness.StateChanges;

                // A packet starting with "0" is logged, but even with a "type" field it must not
                // play a sound.
                server.Send("0{\"sid\":\"a\",\"type\":\"delivery\"}");
                AgentHarness.WaitFor(() => AgentHarness.Lines("text receive: 0").Length == 1);
                // The server sends a close frame, and the agent has to notice it and raise a state
                // change.
                server.Close();

                AgentHarness.WaitFor(() => !harness.Agent.IsConnected());
                Assert.True(harness.StateChanges > changes);
                Assert.Empty(AgentHarness.Lines("Play"));
            }
        }
    }
}
