/*
 * Keeps a newline-delimited JSON connection to a TLS socket server on its own thread. Each round
 * connects, authenticates, sends a registration message with the kkm id, starts a 10-second echo
 * timer, then reads messages until the stream fails. Every message goes to the caller's callback
 * with ProcessResult, which acknowledges it when given true. After the connection drops, the timer
 * is removed, false is reported, and a new attempt follows 5 seconds later. Writes from the timer,
 * the acknowledgement path and the registration step share one lock.
 */
using System;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using KKMAgent.Models;
using Newtonsoft.Json;
using NLog;

namespace KKMAgent.Logic
{
    public class SSLSocketClient
    {
        #region Fields 

        /// <summary>
        /// Stays 0 when the connect string has no port part.
        /// </summary>
        private readonly int m_port;

        private readonly string m_server = "";

        private TcpClient m_client;

        private SslStream m_sslStream;

        private System.Timers.Timer m_timerEcho;

        private int m_periodEcho = 10000;

        private readonly string m_kkm;

        /// <summary>
        /// Id of the most recently received message, sent back by ProcessResult. A newer message
        /// overwrites it, so a late result acknowledges the newer id.
        /// </summary>
        private string m_uniqIdMessage = "";

        private readonly Action<ResponseSample, Action<bool>> d_MessageReceivedCallback;

        private static readonly Logger m_logger = LogManager.GetCurrentClassLogger();

        private Thread m_thread;

        /// <summary>
        /// Holds decoded text that has not yet been split into lines; it carries over between
        /// ReadMessage calls and is reset on each connect.
        /// </summary>
        private StringBuilder m_messageData;

        /// <summary>
        /// One decoder is kept per connection so a UTF-8 character split across two reads still
        /// decodes correctly.
        /// </summary>
        private Decoder m_decoder;

        private readonly object m_lockSend = new object();

        /// <summary>
        /// True once registration is sent and the echo timer runs; false after each failed attempt
        /// or dropped connection.
        /// </summary>
        public event EventHandler<bool> e_StatusConnected;

        #endregion

        #region Public Methods 

        /// <summary>
        /// "server:9000" sets both host and port, and "server" sets only the host. Three or more
        /// parts leave the host empty and the port 0. The worker thread starts here, so connecting
        /// begins before the constructor returns.
        /// </summary>
        public SSLSocketClient(string a_connect, string a_kkm, Action<ResponseSample, Action<bool>> a_messageReceivedCallback)
        {
            m_kkm = a_kkm;

            d_MessageReceivedCallback = a_messageReceivedCallback;

            var substrings = a_connect.Split(':');
            if (substrings.Length < 2)
            {
                m_server = substrings[0];
            }


            if (substrings.Length == 2)
            {
                m_port = int.Parse(substrings[1]);
                m_server = substrings[0];
            }

            m_thread = new Thread(StartWork);
            m_thread.Start();

         
        }

        /// <summary>
        /// Connect blocks for as long as the connection lives, so each pass of this loop is one
        /// connection attempt followed by a 5-second pause.
        /// </summary>
        private void StartWork()
        {
            while (true)
            {
                Connect();

                if (m_timerEcho != null) {
                    m_timerEcho.Elapsed -= OnTimedEvent;
                    m_timerEcho.Stop();
                    m_timerEcho.Dispose();
                }

                e_StatusConnected?.Invoke(this, false);
                Thread.Sleep(5000);

            }
        }

        /// <summary>
        /// Aborting the thread ends the retry loop, and closing the stream ends any read that is
        /// blocked.
        /// </summary>
        public void StopProcess()
        {
            m_thread?.Abort();

            m_timerEcho?.Stop();
            m_timerEcho?.Dispose();

            m_sslStream?.Close();
            m_client?.Close();
        }

        /// <summary>
        /// Sends an echo message every 10 seconds while a connection is up.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            RequestSample newMessage = new RequestSample()
            {
                Type = "echo",
                Info = 0,
                DataString = ""
            };
            SendMessage(newMessage);
        }

        /// <summary>
        /// Ends on an IOException, which includes the one ReadMessage throws when the server
        /// closes. Messages that fail to parse come back as null and are skipped.
        /// </summary>
        private void ReceiveMessage()
        {
            try
            {
                while (true)
                {
                    if (m_sslStream.CanRead == false) break;
                    var readMessage = ReadMessage(m_sslStream);
                    if (readMessage != null)
                    {
                        HandlerMessage(readMessage);
                        m_logger.Debug("Connection interrupted " + readMessage.Data);
                        Thread.Sleep(1);
                    }
                }
            }
            catch (System.IO.IOException ex)
            {
                m_logger.Error("Connection interrupted " + ex.Message);
            }
        }

        private void HandlerMessage(ResponseSample a_message)
        {
            if (a_message == null) return;

            m_uniqIdMessage = a_message.UniqIdMessage;

            // The callback receives ProcessResult and decides whether and when the message is
            // acknowledged.
            d_MessageReceivedCallback(a_message, ProcessResult);

        }

        /// <summary>
        /// A true result sends a "system" message with Info 1 and the stored id; a false result
        /// sends nothing.
        /// </summary>
        private void ProcessResult(bool a_result)
        {
            if (a_result == false) return;

            RequestSample message = new RequestSample()
            {
                Type = "system",
                Info = 1,
                DataString = m_uniqIdMessage
            };
            SendMessage(message);
        }
        /// <summary>
        /// Reads 2048-byte chunks until a newline is buffered or Read returns 0 at end of stream.
        /// For example, a buffer holding "{a}\n{b" yields "{a}\n" and keeps "{b". If the stream
        /// ends with text but no newline, that text is returned as a line; with nothing buffered,
        /// an IOException signals the close.
        /// </summary>
        private ResponseSample ReadMessage(SslStream sslStream)
        {
            ResponseSample message = null;
            byte[] buffer = new byte[2048];

            int bytes = -1;
            while (m_messageData.ToString().IndexOf("\n") == -1 && bytes != 0)
            {
                bytes = sslStream.Read(buffer, 0, buffer.Length);
                char[] chars = new char[m_decoder.GetCharCount(buffer, 0, bytes)];
                m_decoder.GetChars(buffer, 0, bytes, chars, 0);
                m_messageData.Append(chars);
            }

            // One line is one message; what follows it stays for the next call.
            int length = m_messageData.ToString().IndexOf("\n") + 1;
            string line = m_messageData.ToString(0, length == 0 ? m_messageData.Length : length);
            m_messageData.Remove(0, line.Length);

            if (line != "")
            {
                try
                {
                    // On a parse error, message stays null; the error is logged and null is
                    // returned.
                    message = JsonConvert.DeserializeObject<ResponseSample>(line);
                }
                catch (Exception ex)
                {
                    m_logger.Error($"Failed to decode JSON to object {ex.Message}, object: {line}");
                }

                return message;
            }

            throw new System.IO.IOException("Connection closed by the server");
        }



        /// <summary>
        /// The TcpClient constructor connects synchronously. The 5-second token only bounds the
        /// wait for the SslStream to be created. Any failure leaves m_sslStream null, which throws
        /// to the outer catch, so StartWork treats it as a dropped connection.
        /// </summary>
        private void Connect()
        {
            try
            {
                var cts = new CancellationTokenSource();
                cts.CancelAfter(TimeSpan.FromSeconds(5));

                try
                {
                    m_client = new TcpClient(m_server, m_port);
                    m_messageData = new StringBuilder();
                    m_decoder = Encoding.UTF8.GetDecoder();

                    Task.Factory.StartNew(() => {
                        m_sslStream = new SslStream(m_client.GetStream(), false);
                    }, cts.Token).Wait(cts.Token);

                }
                catch (OperationCanceledException ex)
                {
                    m_client = null;
                    m_sslStream = null;
                }
                catch (Exception ex)
                {
                    m_client = null;
                    m_sslStream = null;
                }

                if(m_sslStream == null)
                {
                    throw new Exception();
                }

                // No validation callback is passed to SslStream, so the default certificate checks
                // apply, and a failure throws to the outer catch.
                m_sslStream?.AuthenticateAsClient("seltefen");

                // Registration uses Info 0 and carries the kkm id, so the server can tell which
                // client this connection belongs to.
                RequestSample newMessage = new RequestSample() { Type = "system", Info = 0, DataString = m_kkm };
                SendMessage(newMessage);

                m_timerEcho = new System.Timers.Timer(m_periodEcho);
                m_timerEcho.Elapsed += OnTimedEvent;
                m_timerEcho.Start();

                e_StatusConnected?.Invoke(this, true);

                // Returns only when reading fails, and then both the stream and the client are
                // closed.
                ReceiveMessage();
                m_sslStream.Close();
                m_client.Close();

            }
            catch (Exception ex)
            {
                m_logger.Error("Error connecting to socket server " + ex.Message);
                m_sslStream?.Close();
                m_client?.Close();
            }
        }

        /// <summary>
        /// The trailing newline frames each message the same way ReadMessage splits incoming ones.
        /// If no stream exists yet, the message is dropped without an error.
        /// </summary>
        public void SendMessage(RequestSample a_message)
        {
            string str = "";
            try
            {
                str = JsonConvert.SerializeObject(a_message) + "\n";
            }
            catch (Exception ex)
            {
                m_logger.Error("Failed to encode object to JSON " + ex.Message);
            }

            if (str == "") return;
            if (m_sslStream != null)
            {
                byte[] messageBytes = Encoding.UTF8.GetBytes(str);
                lock (m_lockSend)
                {
                    m_sslStream.Write(messageBytes, 0, messageBytes.Length);
                }
            }
        }




        private void Reconnect()
        {
            if (m_timerEcho != null)
            {
                m_timerEcho.Elapsed -= OnTimedEvent;
                m_timerEcho.Stop();
                m_timerEcho.Dispose();
            }
            Thread.Sleep(5000);
            Connect();
        }



        #endregion

        private bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return false;
        }
    }
}
