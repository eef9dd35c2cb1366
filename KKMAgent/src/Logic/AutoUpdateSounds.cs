/*
 * Mirrors a remote folder of sound files into the "sound" folder next to the executable. Worker
 * records the local file names and sizes, then returns after starting a task. That task downloads
 * the remote directory page and reads each plain file link and the size printed after it.
 * CheckAndUpdateFiles then downloads every file that is missing locally or whose size differs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;


namespace KKMAgent.Logic
{
    public class AutoUpdateSounds
    {


        public static void Worker()
        {
            var _path = "sound";
            var _urlSounds = "http://dist.example/dist/sound/";
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["AutoUpdateSoundUrl"]))
            {
                _urlSounds = ConfigurationManager.AppSettings["AutoUpdateSoundUrl"];
            }

            var curDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            _path = Path.Combine(curDir, _path);
            Directory.CreateDirectory(_path);

            // Sizes are kept as text and compared as text. A listing that shows "48244" matches a
            // local 48244-byte file, but one that shows a rounded size such as "48K" would make
            // the file download on every run.
            var _localFiles = new Dictionary<string, string>();  // key - name, value - size
            var _remoteFiles = new Dictionary<string, string>(); // key - name, value - size

            foreach (var file in Directory.GetFiles(_path))
            {
                var soundFile = new FileInfo(file);
                _localFiles.Add(soundFile.Name, soundFile.Length.ToString());
            }



            Task tsk = new Task(() =>
            {
                // получив страницу каталога 
                var httpWebReq = (HttpWebRequest)WebRequest.Create(_urlSounds);

                string content;
                using (var httpWebResponse = (HttpWebResponse)httpWebReq.GetResponse())
                    content = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();

                // проанализируем контент по ссылкам, найдём аудиофайлы и их размеры, добавим их в словарь
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(content);
                foreach (HtmlAgilityPack.HtmlNode link in doc.DocumentNode.Descendants("a"))
                {
                    string href = link.GetAttributeValue("href", "");
                    // Links that contain "/", such as the parent folder or subfolders, are not
                    // treated as files.
                    if (href.IndexOf("/") == -1)
                    {
                        // The size is taken as the last space-separated word of the text after the
                        // link. For example, text ending in "   48244" gives "48244". A link that
                        // appears twice makes Add throw, which ends this task.
                        var parseArr = link.NextSibling.InnerText.Trim().Split(' ');
                        var length = parseArr[parseArr.Length - 1];
                        Console.WriteLine(length);
                        _remoteFiles.Add(href, length);
                    }

                }


                // Runs on the task's thread, so any download error ends the task without reaching
                // Agent's catch.
                CheckAndUpdateFiles(_localFiles, _path, _remoteFiles, _urlSounds);
            });

            tsk.Start();
        }


        /// <summary>
        /// Simple update from remote location
        /// </summary>
        public static void CheckAndUpdateFiles(Dictionary<string, string> a_localFiles, string a_localFolder, Dictionary<string, string> a_remoteFiles, string a_remoteUrl)
        {
            // compare localFiles retrieved above with remoteFiles
            foreach (var item in a_remoteFiles)
            {
                // For example, a link "new%20task.wav" is compared with and saved as "new
                // task.wav".
                bool update = true;
                string sizeValue;
                var name = Path.GetFileName(Uri.UnescapeDataString(item.Key)); // the link is URL-escaped, the local name is not
                if (a_localFiles.ContainsKey(name) && a_localFiles.TryGetValue(name, out sizeValue) && sizeValue == item.Value)
                {
                    update = false;
                }

                if (update)
                {
                    // The default base URL ends with "/", so Path.Combine appends the
                    // still-escaped link to it unchanged.
                    using (var client = (HttpWebResponse)WebRequest.Create(Path.Combine(a_remoteUrl, item.Key)).GetResponse())  // remote url
                    using (var stream = client.GetResponseStream())
                    using (var fileStream = File.Create(Path.Combine(a_localFolder, name)))  // local copy path
                    {
                        stream.CopyTo(fileStream);
                    }
                }
            }
        }
    }
}
