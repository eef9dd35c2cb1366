// Stand-in for the AutoUpdater.NET package, which is not served here: it reads the update XML and
// says what it found, but downloads and installs nothing.
using System;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public enum Mode
    {
        Normal,
        Forced,
        ForcedDownload
    }

    public static class AutoUpdater
    {
        public static bool RunUpdateAsAdmin { get; set; }

        public static bool Mandatory { get; set; }

        public static Mode UpdateMode { get; set; }

        /// <summary>
        /// Reads the version in the update XML at url, on a thread of its own, and compares it with the running program's.
        /// </summary>
        public static void Start(string url)
        {
            var installed = (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Version;
            new Thread(() =>
            {
                try
                {
                    var xml = new XmlDocument();
                    xml.LoadXml(new WebClient().DownloadString(url));
                    var current = new Version(xml.SelectSingleNode("/item/version").InnerText);
                    Console.WriteLine(current > installed
                        ? $"Update {current} is available at {url} (installed {installed}, {UpdateMode})"
                        : $"No update: {current} at {url}, installed {installed}");
                }
                catch (Exception exc)
                {
                    Console.WriteLine($"Update check at {url} failed: {exc.Message}");
                }
            }) { IsBackground = true }.Start();
        }
    }
}
