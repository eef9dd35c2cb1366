/*
 * Holds one notify icon, set by Init, and shows messages in its balloon; Instance stays null until
 * Init runs.
 */
using System.Windows.Forms;

namespace KKMAgent.Logic
{
    public class UIHelper
    {
        public static UIHelper Instance { get; private set; }
        private readonly NotifyIcon _notifyIcon;

        public static void Init(NotifyIcon notifyIcon)
        {
            Instance = new UIHelper(notifyIcon);
        }

        private UIHelper(NotifyIcon notifyIcon)
        {
            _notifyIcon = notifyIcon;
        }

        public void Notify(string message)
        {
            _notifyIcon.BalloonTipText = message;
            // The timeout is 60000 milliseconds.
            _notifyIcon.ShowBalloonTip(60000);
        }
    }
}
