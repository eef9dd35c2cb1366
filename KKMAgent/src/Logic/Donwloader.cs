/*
 * Downloads one file over HTTP with WinINet through P/Invoke and saves it as file.zip in the
 * working directory. FileDownload builds a Basic authorization header, then opens a session, a
 * connection to the URL's host and port, and a GET request for its path and query, each handle
 * resting on the one before. It checks the status, then copies the response body to disk in
 * 4096-byte chunks. Network failures are only written to the console, and every exit after
 * InternetOpen succeeds closes the handles opened so far.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace KKMAgent.Logic
{
    public class Donwloader
    {
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern IntPtr InternetOpen(
        string lpszAgent,
        int dwAccessType,
        string lpszProxyName,
        string lpszProxyBypass,
        int dwFlags);

        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern IntPtr InternetConnect(
            IntPtr hInternet,
            string lpszServerName,
            int nServerPort,
            string lpszUsername,
            string lpszPassword,
            int dwService,
            int dwFlags,
            IntPtr dwContext);

        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern IntPtr HttpOpenRequest(
            IntPtr hConnect,
            string lpszVerb,
            string lpszObjectName,
            string lpszVersion,
            string lpszReferrer,
            string[] lplpszAcceptTypes,
            int dwFlags,
            IntPtr dwContext);

        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool HttpSendRequest(
            IntPtr hRequest,
            string lpszHeaders,
            int dwHeadersLength,
            IntPtr lpOptional,
            int dwOptionalLength);

        /// <summary>
        /// Declared with a ref int buffer, so it suits only numeric queries whose result fits in
        /// four bytes; the length is passed and updated in bytes.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool HttpQueryInfo(
            IntPtr hRequest,
            int dwInfoLevel,
            ref int lpBuffer,
            ref int lpdwBufferLength,
            IntPtr lpdwIndex);

        /// <summary>
        /// Fills the buffer from its start and reports the real count, which is zero once the
        /// response body is exhausted.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool InternetReadFile(
            IntPtr hFile,
            Byte[] lpBuffer,
            int dwNumberOfBytesToRead,
            out int lpdwNumberOfBytesRead);

        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool InternetCloseHandle(IntPtr hInternet);

        private string user = "download_user";
        private string password = "<password>";

        public static void FileDownload()
        {
            string url = "https://dist.shop.example/protected/";
            string username = "download_user";
            string pass = "<password>";

            // The credentials are joined with a colon and Base64-encoded from the system default
            // code page; for example a:b gives YTpi.
            string authInfo = username + ":" + pass;
            authInfo = Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(authInfo));
            // The trailing CRLF ends the header line, and its length is passed below as a
            // character count.
            string authHeader = "Authorization: Basic " + authInfo + "\r\n";

            IntPtr hInternet = InternetOpen("MyAgent", 1, null, null, 0);
            if (hInternet == IntPtr.Zero)
            {
                Console.WriteLine("InternetOpen failed");
                return;
            }

            // The port comes from the Uri, so an https address without an explicit port yields
            // 443.
            Uri uri = new Uri(url);
            IntPtr hConnect = InternetConnect(hInternet, uri.Host, uri.Port, null, null, 3, 0, IntPtr.Zero);
            if (hConnect == IntPtr.Zero)
            {
                Console.WriteLine("InternetConnect failed");
                InternetCloseHandle(hInternet);
                return;
            }

            IntPtr hRequest = HttpOpenRequest(hConnect, "GET", uri.PathAndQuery, null, null, null, 0x00800000, IntPtr.Zero);
            if (hRequest == IntPtr.Zero)
            {
                Console.WriteLine("HttpOpenRequest failed");
                InternetCloseHandle(hConnect);
                InternetCloseHandle(hInternet);
                return;
            }

            // Each failure branch closes the handles opened so far, in reverse order of opening.
            // Level 19 | 0x20000000 reads the status code as a number; any status but 200 fails.
            int status = 0, statusLength = sizeof(int);
            // The || chain stops at the first failure, so if sending fails, status is still 0 and
            // the message below prints 0.
            if (!HttpSendRequest(hRequest, authHeader, authHeader.Length, IntPtr.Zero, 0)
                || !HttpQueryInfo(hRequest, 19 | 0x20000000, ref status, ref statusLength, IntPtr.Zero) || status != 200)
            {
                Console.WriteLine("HttpSendRequest failed " + status);
                InternetCloseHandle(hRequest);
                InternetCloseHandle(hConnect);
                InternetCloseHandle(hInternet);
                return;
            }

            try
            {
                // FileMode.Create truncates an existing file.zip, so each run replaces the
                // previous download.
                using (FileStream fileStream = new FileStream("file.zip", FileMode.Create, FileAccess.Write))
                {
                    byte[] buffer = new byte[4096];
                    int bytesRead;
                    // A zero count marks the end of the body, and a false return also ends the
                    // loop; either way the file keeps what was already written.
                    while (InternetReadFile(hRequest, buffer, buffer.Length, out bytesRead) && bytesRead > 0)
                    {
                        fileStream.Write(buffer, 0, bytesRead);
                    }
                }
            }
            finally
            {
                // Handles are closed also when writing the file throws.
                InternetCloseHandle(hRequest);
                InternetCloseHandle(hConnect);
                InternetCloseHandle(hInternet);
            }

            // Reached only after the finally block completes normally, so it is skipped when
            // writing throws.
            Console.WriteLine("Файл успешно скачан и сохранен как file.zip");
        }
    }
}
