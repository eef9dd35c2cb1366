/*
 * Configures the updater for a mandatory forced download that needs no admin rights, then starts a
 * check against the AutoUpdateUrl setting or, if that is empty, the built-in address.
 */
using AutoUpdaterDotNET;
using System.Configuration;

namespace KKMAgent.Logic
{
    internal static class AutoUpdate
    {
        const string XmlUrl = "http://dist.example/dist/sound-agent/jmSound.xml";

        public static void Check()
        {
            AutoUpdater.RunUpdateAsAdmin = false;
            AutoUpdater.Mandatory = true;
            AutoUpdater.UpdateMode = Mode.ForcedDownload;
            var url = XmlUrl;
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["AutoUpdateUrl"]))
            {
                url = ConfigurationManager.AppSettings["AutoUpdateUrl"];
            }
            AutoUpdater.Start(url);
        }
    }
}
