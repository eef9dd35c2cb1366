/*
 * Plays notification sounds on request and keeps the local sound files in sync with a remote
 * folder. The constructor starts a foreground thread that reruns the sound-folder sync at a fixed
 * interval until the application exit event sets a shared flag. Init connects using the mode
 * stored in Settings.Default.ConnectionMode. In one mode a queue named from the agent id is
 * subscribed to PlayBeepSound; in the other a socket client forwards each text message to
 * OnReceivedSocketServer. Failed connects are retried on one background thread. QueueStateChanged
 * is raised at the end of Init, when a retry succeeds, and whenever the socket client reports its
 * status.
 */
using System;
using System.Configuration;
using System.IO;
using System.Media;
using System.Reflection;
using System.Threading;
using KKMAgent.Properties;
using KKMCommon.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using SushkovMessages;


namespace KKMAgent.Logic
{
    /// <summary>
    /// Call Init once after construction; Stop releases the connection and any pending reconnect
    /// thread but does not end the sound-sync thread.
    /// </summary>
    public class Agent
    {
        #region Constructors  

        public Agent()
        {

            int val;
            // The setting is in seconds and is used only when it parses as an integer; otherwise
            // the default of 600 stays.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["IntervalCheckSounds"]) && int.TryParse(ConfigurationManager.AppSettings["IntervalCheckSounds"], out val))
            {
                m_intervalCheckSound = val;
            }

            // Without this handler the exit flag is never set, and the foreground sync thread
            // would keep the process alive.
            System.Windows.Forms.Application.ApplicationExit += new EventHandler(ProcessExit);

            // The field is static, so every Agent instance starts its own sync loop, and all of
            // them stop on the same flag.
            m_checkFilesSound = new Thread(new ThreadStart(TimerCheckSounds));
            m_checkFilesSound.Start();

        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Runs on application exit and only sets the flag; the sync loop notices it within about
        /// 10 ms.
        /// </summary>
        public void ProcessExit(object sender, EventArgs e)
        {
            lock(m_lockExit)
            {
                m_isExit = true;
            }
        }

        private static bool CheckExitApp()
        {
            lock (m_lockExit)
            {
                return m_isExit;
            }
        }

        /// <summary>
        /// Because prev starts at DateTime.MinValue, the first sync runs at once. With the default
        /// 600 the next runs once 600 seconds have passed. Worker only starts a task and returns,
        /// so a slow download does not hold up this loop, and a second sync can start while the
        /// first is still running.
        /// </summary>
        private static void TimerCheckSounds()
        {
            DateTime prev = DateTime.MinValue;
            while (!CheckExitApp())
            {

                Thread.Sleep(10);

                if ((DateTime.Now - prev).TotalSeconds >= m_intervalCheckSound)
                {
                    prev = DateTime.Now;
                    try
                    {
                        AutoUpdateSounds.Worker();
                    }
                    catch(Exception exc)
                    {
                        // Only errors thrown while Worker sets up the task land here; errors
                        // inside its task do not.
                        _Logger.Error(string.Format("Check sound errorerror: {0} {1}", exc, exc.Message));
                    }
                   
                }
            }
        }
        #endregion


        #region Public Methods

        public void Init(string id, ConnectionModeWork mode = ConnectionModeWork.Rabbit)
        {
            _AgentId = id;
            try
            {
                TryConnect();
            }
            catch (QueueConnectionErrorException ex)
            {
                _Logger.Warn($"QueueConnectionErrorException {ex} {ex.InnerException}");

                // Clearing both connections here makes IsConnected report false until the
                // reconnect thread succeeds.
                _MessageManager = null;
                _SocketClient?.StopProcess();
                _SocketClient = null;

                StartReconnectTimer();
            }
            catch (Exception exc)
            {
                _Logger.Warn($"TryConnect other error {exc} {exc.Message}");

                _MessageManager = null;
                _SocketClient?.StopProcess();
                _SocketClient = null;

                StartReconnectTimer();
            }

            QueueStateChanged?.Invoke(this, null);
        }

        /// <summary>
        /// The stored integer is cast to ConnectionModeWork. Any value other than the two handled
        /// ones connects nothing and throws nothing.
        /// </summary>
        private void TryConnect()
        {
            if ((ConnectionModeWork)Settings.Default.ConnectionMode == ConnectionModeWork.Rabbit)
            {
                _Logger.Debug($"Try connect rabbit");
                var connectionString = ConfigurationManager.ConnectionStrings["MQ"].ConnectionString;
                var mm = new MessageManager(1, connectionString);
                try
                {
                    // The queue name depends on the agent id, so each agent gets its own queue.
                    // PlayBeepSound handles every PlaySoundMessage delivered to it.
                    mm.CrateAndBindQueue("electron-sound-" + _AgentId, "electron-beep", _AgentId);
                    mm.SubscribeQueue<PlaySoundMessage>("electron-sound-" + _AgentId, PlayBeepSound);
                }
                catch
                {
                    // The half-built manager is disposed and the error is rethrown, so Init or the
                    // reconnect loop decides what to do next. _MessageManager is set only after
                    // both calls succeed.
                    mm.Dispose();
                    throw;
                }
                _MessageManager = mm;
            }
            else if ((ConnectionModeWork)Settings.Default.ConnectionMode == ConnectionModeWork.SocketService)
            {
                _Logger.Debug($"Try connect service");
                var address = Program.SocketServerAddress;

                _SocketClient = new WebSocketClient(address, _AgentId, OnReceivedSocketServer);

                // The socket client reports its status through this event, and IsConnected reads
                // the stored value in socket mode.
                _SocketClient.e_StatusConnected += (sender, e) =>
                {
                    m_statusConnected = e;
                    QueueStateChanged?.Invoke(this, null);
                };
            }
        }


        /// <summary>
        /// Expects a message whose first character is not "0" and that holds a JSON object. For
        /// example, "1{\"type\":\"call\"}" yields type "call", which plays sound/call.wav. Anything
        /// rejected reports false through result.
        /// </summary>
        private void OnReceivedSocketServer(string message, Action<bool> result)
        {
            _Logger.Debug($"text receive: {message}");
            var str = message.Substring(0, 1);
            int startIndex = message.IndexOf('{');
            int endIndex = message.LastIndexOf('}');

            if (startIndex != -1 && endIndex != -1 && str != "0")
            {
                try
                {
                    // The object is taken from the first '{' to the last '}', so text before or
                    // after it is ignored. A missing "type" gives a null type, which plays no
                    // sound but still reports true.
                    var messageType = JObject.Parse(message.Substring(startIndex, endIndex - startIndex + 1))["type"]?.ToString();

                    var playSoundMessage = new PlaySoundMessage()
                    {
                        Type = messageType,
                        FileName = null
                    };
                    _Logger.Debug($"success play sound: {messageType}");
                    result.Invoke(PlayBeepSound(playSoundMessage));
                }
                catch(Exception exc)
                {

                    _Logger.Error($"Error json parse: {exc}");
                    result.Invoke(false);
                }
            }
            else
            {
                result.Invoke(false);
            }
        }

     
        /// <summary>
        /// Used both as the queue subscription handler and by the socket path. It returns true as
        /// soon as the worker thread starts, so true does not mean a sound was found or played.
        /// Lookup and playback errors are only logged at Debug level.
        /// </summary>
        public static bool PlayBeepSound(PlaySoundMessage message)
        {
            new Thread(x =>
            {
                try
                {
                    var soundLocation = GetSoundLocation(message);
                    _Logger.Debug($"Play {message.Type} {soundLocation}");

                    if (soundLocation == null)
                    {
                        return;
                    }

                    // SoundPlayer.Play loads and plays without blocking. A file that does not
                    // exist throws here and is caught below.
                    var player = new SoundPlayer() { SoundLocation = soundLocation };
                    player.Play();

                }
                catch (Exception exc)
                {
                    _Logger.Debug("{0} {1}", exc, exc.InnerException);
                }
            }).Start();

            return true;
        }

        /// <summary>
        /// A file in the fixed folder takes priority over the copy next to the executable. If
        /// neither exists, the executable-folder path is still returned.
        /// </summary>
        private static string GetSoundLocation(PlaySoundMessage message)
        {
            var beepFileName = GetBeepFileName(message);
            if (beepFileName == null)
            {
                return null;
            }

            var targetSoundFile = Path.Combine(@"C:\logs", beepFileName);
            if (File.Exists(targetSoundFile))
            {
                return targetSoundFile;
            }

            var executableFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return Path.Combine(executableFolder, beepFileName);
        }

        /// <summary>
        /// An explicit FileName wins over Type and is used as given under sound/. Type is parsed
        /// ignoring case, so "delivery" maps to sound/delivery.wav. Types that do not parse, or
        /// enum values with no case below, give null, and nothing is played.
        /// </summary>
        private static string GetBeepFileName(PlaySoundMessage message)
        {
            if (!string.IsNullOrEmpty(message.FileName))
            {
                return @"sound/" + message.FileName;
            }

            if (Enum.TryParse(message.Type, true, out PlaySoundType value))
            {
                switch (value)
                {
                    case PlaySoundType.Delivery:
                        return @"sound/delivery.wav";
                    case PlaySoundType.DeliverySelf:
                        return @"sound/DeliverySelf.wav";
                    case PlaySoundType.Call:
                        return @"sound/call.wav";
                    case PlaySoundType.CallCoffee:
                        return @"sound/call_coffee.wav";
                    case PlaySoundType.CallScales:
                        return @"sound/call_scales.wav";
                    case PlaySoundType.Bird:
                        return @"sound/birds.wav";
                    case PlaySoundType.IceCream:
                        return @"sound/IceCreame.wav";
                    case PlaySoundType.BarcodeError:
                        return @"sound/barcode_error.wav";
                    case PlaySoundType.PaymentError:
                        return @"sound/payment_error.wav";
                    case PlaySoundType.Kuku:
                        return @"sound/kuku.wav";
                    case PlaySoundType.Inventory:
                        return @"sound/inventory.wav";
                    case PlaySoundType.Bowl:
                        return @"sound/bowl.wav";
                    case PlaySoundType.NewTask:
                        return @"sound/new_task.wav";
                    case PlaySoundType.CoffeeDone:
                        return @"sound/coffee_done.wav";
                    case PlaySoundType.AntiTheft:
                        return @"sound/AntiTheft.wav";
                    case PlaySoundType.MarkingCode:
                        return @"sound/MarkingCode.wav";
                    case PlaySoundType.CarArrived:
                        return @"sound/CarArrived.wav";
                    case PlaySoundType.NotPayed:
                        return @"sound/NotPayed.wav";
                    case PlaySoundType.Birthday1:
                        return @"sound/Birthday1.wav";
                    case PlaySoundType.Birthday2:
                        return @"sound/Birthday2.wav";
                    case PlaySoundType.Birthday3:
                        return @"sound/Birthday3.wav";
                    case PlaySoundType.Birthday4:
                        return @"sound/Birthday4.wav";
                }
            }

            return null;
        }

        #endregion

        #region Properties     
        
        /// <summary>
        /// Non-null only after a successful queue connect; in queue mode IsConnected treats this as
        /// the connection state.
        /// </summary>
        private SushkovMessages.MessageManager _MessageManager;
        private string _AgentId;
        /// <summary>
        /// Set while a reconnect loop runs, and it keeps StartReconnectTimer from starting a second
        /// loop.
        /// </summary>
        private Thread _ReconnectThread;
        private Thread m_checkFilesSound;
       
        private WebSocketClient _SocketClient;
       
        private static readonly NLog.Logger _Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Interval in seconds between sound-folder syncs. Being static, it is shared by all
        /// instances and overwritten by each constructor.
        /// </summary>
        private static int m_intervalCheckSound = 600;
        /// <summary>
        /// Written on the UI exit event and read by the sync thread, always under m_lockExit.
        /// </summary>
        private static bool m_isExit = false;

        private static Object m_lockExit = new object();

        /// <summary>
        /// Last status reported by the socket client; it starts false until the first report.
        /// </summary>
        private bool m_statusConnected = false;
        
        #endregion

        #region Public Events 
        /// <summary>
        /// Raised with null EventArgs whenever the connection state may have changed; handlers
        /// should call IsConnected to learn the state.
        /// </summary>
        public event EventHandler QueueStateChanged;
        #endregion
                
        /// <summary>
        /// Both connections are released and the reconnect thread is aborted; after this
        /// IsConnected reports false in either mode.
        /// </summary>
        public void Stop()
        {
            _SocketClient?.StopProcess();
            _SocketClient = null;

            _MessageManager?.Dispose();
            _MessageManager = null;

            _ReconnectThread?.Abort();
            _ReconnectThread = null;
        }

        /// <summary>
        /// Retries TryConnect every 5 seconds until it returns without an exception, then clears
        /// the guard field and raises QueueStateChanged.
        /// </summary>
        private void StartReconnectTimer()
        {
            if (_ReconnectThread != null)
            {
                return;
            }

            _ReconnectThread = new Thread(x => {
                while (true)
                {
                    try
                    {
                        TryConnect();
                    }
                    catch
                    {
                        Thread.Sleep(5000);
                        continue;
                    }
                    break;
                }
                _ReconnectThread = null;

                QueueStateChanged?.Invoke(this, null);
            });

            _ReconnectThread.Start();
        }

        /// <summary>
        /// Answers according to the mode setting at the time of the call, not the mode used when
        /// connecting.
        /// </summary>
        public bool IsConnected()
        {

            if ((ConnectionModeWork)Settings.Default.ConnectionMode == ConnectionModeWork.Rabbit)
            {
                return _MessageManager != null;
            }
            else if ((ConnectionModeWork)Settings.Default.ConnectionMode == ConnectionModeWork.SocketService)
            {
                return m_statusConnected;
            }
            return false;

        }
    }
    
}
