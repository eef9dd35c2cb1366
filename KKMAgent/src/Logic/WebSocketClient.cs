/*
 * Keeps one WebSocket connection to a server open until StopProcess is called, reconnecting after
 * each loss, and hands every non-empty received text message to a caller-supplied callback. A
 * background thread loops through ConnectAsync, which connects, sends an identifier message,
 * starts an echo timer and then blocks in the receive loop until the socket closes. The thread
 * then disposes that timer, reports disconnection and pauses five seconds before the next attempt.
 * The echo timer and outside callers share SendMessage, and all paths share the single _Client
 * field, which is replaced on each connection attempt.
 */
using System;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Collections.Generic;
using NLog;
using System.IO;
using KKMAgent.Models;

namespace KKMAgent.Logic
{
    public class WebSocketClient
    {
        #region Private  Variable

        /// <summary>
        /// Replaced with a new socket at the start of each connection attempt, so a reference taken
        /// earlier may point at a closed one.
        /// </summary>
        private ClientWebSocket _Client;
        private readonly string _Uri = "";
        private readonly string _Kkm;
        /// <summary>
        /// Receives each non-empty message text together with an action that takes the bool outcome
        /// of handling it.
        /// </summary>
        private readonly Action<string, Action<bool>> d_MessageReceivedCallback;
        private System.Timers.Timer _TimerEcho;
        /// <summary>
        /// Minimum gap in milliseconds between echo messages; the timer ticks every second but
        /// sends only once this much time has passed.
        /// </summary>
        private int m_periodEcho = 10000;
        /// <summary>
        /// Time of the last echo or of the last successful connect, so the first echo goes out
        /// about ten seconds after connecting.
        /// </summary>
        private DateTime _LastTimeTimer = DateTime.MinValue;       
        private Thread _Thread;
        /// <summary>
        /// Closing and sending can be reached from the receive thread, the echo timer and outside
        /// callers at once, so each has its own lock.
        /// </summary>
        private object m_lockClose = new object();
        private object m_lockSend = new object();
        private LinkedList<RequestSample> m_logsLinkedList = new LinkedList<RequestSample>();
        private string m_uniqIdMessage = "";
        private static readonly Logger _Logger = LogManager.GetCurrentClassLogger();

        #endregion

        /// <summary>
        /// Raised with true after each successful connect and identifier send, and with false after
        /// every attempt ends, failed ones included, so subscribers see false once per attempt
        /// while the server is unreachable.
        /// </summary>
        public event EventHandler<bool> e_StatusConnected;
        public WebSocketClient(string a_uri, string a_kkm, Action<string, Action<bool>> a_messageReceivedCallback)
        {
            _Kkm = a_kkm;
            d_MessageReceivedCallback = a_messageReceivedCallback;

            _Uri = a_uri;

            // The worker starts inside the constructor, so connecting begins before any handler
            // can be attached to e_StatusConnected.
            _Thread = new Thread(StartWork);
            _Thread.Start();
        }

        /// <summary>Начать работу с сервером Websocket</summary>
        private void StartWork()
        {
            while (true)
            {
                // ConnectAsync completes only once receiving stops, so this wait lasts for the
                // whole life of one connection.
                Task.Run(()=>ConnectAsync()).Wait();

                // Each connection creates its own timer, so the old one is detached and disposed
                // here before the next attempt creates another.
                if (_TimerEcho != null)
                {
                    _TimerEcho.Elapsed -= OnTimedEvent;
                    _TimerEcho.Stop();
                    _TimerEcho.Dispose();
                }
                e_StatusConnected?.Invoke(this, false);
                // With the server down, attempts come about every five to ten seconds: up to five
                // seconds of connect timeout plus this pause.
                Thread.Sleep(5000);
            }
        }

        /// <summary>Остановить работу с Websocket</summary>
        public void StopProcess()
        {
            // The worker loop is stopped before closing, so it cannot begin a new connection after
            // the socket is shut.
            _Thread?.Abort();
            _TimerEcho?.Stop();
            _TimerEcho?.Dispose();
            Close();
        }

        /// <summary>Закрыть соединение с Websocket</summary>
        public async Task CloseAsync()
        {
            try
            {
                // Unlike Close, takes no lock and checks no state; any failure is only logged.
                await _Client?.CloseAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None);
            }
            catch (Exception e1)
            {
                _Logger.Error("Failed to close WebSocket (async) " + e1.Message);
            }
        }

        /// <summary>Закрыть соединение с Websocket</summary>
        public void Close()
        {
            lock (m_lockClose)
            {
                // Closing an already closed or aborted socket returns at once, so repeated calls
                // from ConnectAsync, a failed send and StopProcess stay cheap.
                if (_Client?.State == WebSocketState.Closed || _Client?.State == WebSocketState.Aborted)
                {
                    return;
                }
                try
                {
                    // Waits up to five seconds for the close handshake; if it has not finished by
                    // then the socket is aborted instead.
                    var result = (_Client?.CloseAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None))
                        .Wait(TimeSpan.FromSeconds(5));

                    if (!result)
                    {
                        _Client?.Abort();
                    }
                }
                catch (Exception e1)
                {
                    _Logger.Error("Failed to close WebSocket " + e1.Message);
                }
            }
        }

        /// <summary> Тиковый таймер для отправки echo серверу</summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Ticks every 1000 ms but sends only at 10000 ms: connected at t=0, ticks at 1 to 9 s
            // pass, the tick at 10 s sends "2" and resets the time, so the next send comes at 20
            // s.
            if (DateTime.Now - _LastTimeTimer >= TimeSpan.FromMilliseconds(m_periodEcho))
            {
                _LastTimeTimer = DateTime.Now;
                SendMessage("2");
            }
        }

        /// <summary>Подключиться к серверу Websocket</summary>
        private async Task ConnectAsync()
        {
            try
            {
                CancellationTokenSource cts = new CancellationTokenSource();
                // The token covers only the connect call, so an unreachable server costs at most
                // five seconds per attempt.
                cts.CancelAfter(TimeSpan.FromSeconds(5));

                _Client = new ClientWebSocket();
                Uri uri = new Uri(_Uri);
                await _Client.ConnectAsync(uri, cts.Token);

                // Sent before the echo timer starts and before any message is read, so it is the
                // first thing the server receives on this connection.
                string firstMessage = "42[\"setIdentifier\",{\"clientKey\":\"electron-beep\",\"identifier\":" + _Kkm + "}]";
                SendMessage(firstMessage);

                _TimerEcho = new System.Timers.Timer(1000); //Интервал 1 секунда
                _LastTimeTimer = DateTime.Now;
                _TimerEcho.Elapsed += OnTimedEvent;
                _TimerEcho.Start();
               
                e_StatusConnected?.Invoke(this, true);
                _Logger.Debug($"Success connected to WebSocket server");
                // Runs synchronously and returns only when the socket closes, aborts or a read
                // fails; what follows belongs to the disconnect.
                ReceiveMessage();
            }
            catch (Exception e1)
            {
                _Logger.Error($"Error connecting to web socket server {e1.Message}");
            }
            finally
            {                
                // Runs after both success and failure, so the socket is closed before StartWork
                // reports false and pauses.
                Close();
            }
        }

        /// <summary>Чтение сообщения из вебсокета</summary>
        /// <returns>Сообщение</returns>
        private string ReadMessage()
        {
            WebSocketReceiveResult result;

            // One 8192-byte buffer is reused for each fragment; longer messages arrive over
            // several receives and are joined in sb.
            ArraySegment<byte> buffer = new ArraySegment<byte>(new byte[8192]);
            Decoder decoder = Encoding.UTF8.GetDecoder();

            StringBuilder sb = new StringBuilder();
            do
            {
                // Blocks the receive thread with no timeout until a fragment arrives.
                result = Task.Run(() => _Client.ReceiveAsync(buffer, CancellationToken.None)).Result;
                // One decoder serves all fragments, so it keeps the bytes of a multi-byte UTF-8
                // character split across fragments until the rest arrives.
                char[] chars = new char[decoder.GetCharCount(buffer.Array, 0, result.Count)];
                decoder.GetChars(buffer.Array, 0, result.Count, chars, 0);
                string serverMessage = new string(chars);
               
                // A close frame ends reading with null, dropping any text gathered so far, which
                // tells ReceiveMessage to stop.
                if (result.CloseStatus.HasValue)
                {
                    return null;
                }
                sb.Append(serverMessage);
            } while (!result.EndOfMessage);
        
            return sb.ToString();
        }

        /// <summary>Метод для приема сообщений из websocket</summary>
        void ReceiveMessage()
        {
            // Only IOException is handled here; other errors propagate to ConnectAsync, which logs
            // them and closes the socket.
            try
            {
                while (true)
                {
                    // The state is checked before each read, so the loop leaves once Close or
                    // Abort has run elsewhere, such as after a failed send.
                    if (_Client?.State == WebSocketState.Closed)
                    {
                        break;
                    }
                    if (_Client?.State == WebSocketState.Aborted)
                    {
                        break;
                    }
                    string message = ReadMessage();
                    if (message == null)
                    {
                        break;
                    }
                    HandlerMessage(message);
                    Thread.Sleep(1);
                }
            }
            catch (IOException e1)
            {
                _Logger.Error("Connection interrupted " + e1.Message);
            }
        }

        /// <summary>Обработчик полученого сообщения из websocket</summary>
        /// <param name="message">Сообщение из websocket</param>
        private void HandlerMessage(string message)
        {
            if (message == null || message == "")
            {
                return;
            }
            // The callback runs on the receive thread, so no further message is read until it
            // returns.
            d_MessageReceivedCallback(message,(a)=> ProcessResult(a));
        }

        private void ProcessResult(bool result)
        {

        }   

        /// <summary>Отправить сообщение в websocket</summary>
        /// <param name="message">Сообщение</param>
        /// <returns>Состояние отправки</returns>
        public SendState SendMessage(string message)
        {
            // An empty string returns Object without touching the socket; every other failure
            // below returns Connection.
            if (message == "")
            {
                return SendState.Object;
            }
            try
            {
                byte[] buffer = Encoding.UTF8.GetBytes(message);

                // Null before the first connection attempt, so sending that early reports
                // Connection.
                if (_Client == null)
                {
                    return SendState.Connection;
                }
                
                if (_Client?.State == WebSocketState.Closed || _Client?.State == WebSocketState.Aborted)
                {
                    return SendState.Connection;
                }
                // The send is given five seconds to finish. A timeout returns Connection without
                // closing the socket. One send at a time: the socket takes no second send while one runs.
                lock (m_lockSend)
                {
                    var result = (_Client?.SendAsync(new ArraySegment<byte>(buffer), WebSocketMessageType.Text, true, CancellationToken.None))
                                .Wait(TimeSpan.FromSeconds(5));

                    if (result)
                    {
                        return SendState.Success;
                    }
                }
            }
            catch (Exception e1)
            {
                // Any exception while sending also closes the current socket through Close.
                _Logger.Error("Failed to send Web server " + e1.Message);
                Close();
            }
            return SendState.Connection;
        }

        /// <summary>Метод переподключения к Websocket</summary>
        void Reconnect()
        {
            // Same cleanup and pause as one pass of StartWork's loop, followed by a single connect
            // attempt that blocks until that connection ends.
            if (_TimerEcho != null)
            {
                _TimerEcho.Elapsed -= OnTimedEvent;
                _TimerEcho.Stop();
                _TimerEcho.Dispose();
            }
            Thread.Sleep(5000);
            Task.Run(() => ConnectAsync()).Wait();
        }
    }
}
