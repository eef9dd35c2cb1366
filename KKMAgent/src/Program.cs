/*
 * Starts the tray agent. It moves saved settings forward after an upgrade, stores an agent id and
 * connection mode given on the command line, and checks for an update. It then shows a tray icon
 * whose image follows the agent's queue state, starts the agent, and runs a message loop with no
 * form until Exit is chosen.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using KKMAgent.Logic;
using KKMAgent.Properties;

namespace KKMAgent
{
    static class Program
    {
        public static string SocketServerAddress = ConfigurationManager.AppSettings["SocketServerAddress"];

        /// <summary>
        /// Arguments, when given: agent id, then connection mode (name or number); both are saved.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Upgrade brings in the user settings saved by the previously installed version;
            // clearing the flag and saving keeps this from repeating on later starts.
            if (Settings.Default.UpgradeRequired)
            {
                Settings.Default.Upgrade();
                Settings.Default.UpgradeRequired = false;
                Settings.Default.Save();
            }
            if (args.Length > 0)
            {
                Settings.Default.AgentId = args[0];
                if (args.Length > 1)
                {
                    // Enum.Parse ignores case, so "rabbit" or a number string such as "1" are both
                    // accepted; an unknown name throws here, before Save, so nothing from the
                    // arguments is stored.
                    Settings.Default.ConnectionMode = (int)Enum.Parse(typeof(ConnectionModeWork), args[1], true);
                }
                Settings.Default.Save();
            }

            AutoUpdate.Check();

            var notifyIcon = new NotifyIcon
            {
                Icon = Resources.InactiveIcon,
                Text = "KKMAgent " + AppDeploymentHelper.GetAppVersion,
                ContextMenu = new ContextMenu(new[] { new MenuItem("Exit", (sender, e) => Application.Exit()) }),
                Visible = true
            };
            UIHelper.Init(notifyIcon);

            var agent = new Agent();
            // Subscribed before Init so that the state change raised while connecting already
            // switches the icon.
            agent.QueueStateChanged += (sender, e) => notifyIcon.Icon = agent.IsConnected() ? Resources.ActiveIcon : Resources.InactiveIcon;
            agent.Init(Settings.Default.AgentId);
            // Runs until the Exit menu item calls Application.Exit; only then is the agent stopped
            // and the icon disposed so it leaves the tray.
            Application.Run();

            agent.Stop();
            notifyIcon.Dispose();
        }
    }
}
