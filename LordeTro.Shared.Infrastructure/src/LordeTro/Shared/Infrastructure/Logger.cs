/*
 * A process-wide logging singleton formats messages and sends them to a text file, the Windows
 * event log or the console, dropping any message whose severity is below MinimumSeverity. Instance
 * lazily builds one Logger with default settings. The settable properties are read on every write,
 * so a change takes effect on the next call. Most static and instance overloads funnel into
 * WriteToLogFile, WriteToEventViewer or WriteException, and a failed event-log write falls back to
 * the file. One lock object guards both singleton creation and file appends.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using ClassesExtensible.Constants;

namespace LordeTro.Shared.Infrastructure
{
    public sealed class Logger
    {
        /// <summary>
        /// Marked volatile so the unlocked null check in Instance sees a fully constructed object
        /// written by another thread.
        /// </summary>
        private static volatile Logger _instance;

        private string _logDir;
        private string _logFile;
        private EventSeverity _minimumSeverity;
        private string _productName;
        private string _eventLogName;
        private bool _uniqueLogFilePerDay;
        private bool _includeThreadId;
        private string _delimiter;
        
        /// <summary>
        /// Only reachable through Instance. The LogFile default goes through its setter, so it
        /// gains the ".log" suffix, and LogDir sits under the machine-wide application data folder.
        /// </summary>
        private Logger()
        {
            MinimumSeverity = EventSeverity.Debug;
            EventLogName = EventLogApplicationName.UBManager;
            ProductName = EventLogSource.UBManagerService;
            LogDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).TrimEnd('\\'), @"LordeTro\ErrorLogs");
            LogFile = EventLogApplicationName.UBManager;
            UniqueLogFilePerDay = false;
            IncludeThreadId = false;
            Delimiter = "\t";
        }

        /// <summary>
        /// Shared by singleton creation and every file append, so a first Instance access can wait
        /// behind a write in progress.
        /// </summary>
        private static object _syncObject = new object();
        public static Logger Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two racing threads from each constructing one.
                if (_instance == null)
                {
                    lock (_syncObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new Logger();
                        }
                    }
                }
                return _instance;
            }
        }

        public EventSeverity MinimumSeverity
        {
            get { return _minimumSeverity; }
            set { _minimumSeverity = value; }
        }

        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        public string EventLogName
        {
            get { return _eventLogName; }
            set { _eventLogName = value; }
        }
        
        /// <summary>
        /// A null value throws in the setter because TrimEnd is called on it.
        /// </summary>
        public string LogDir
        {
            get { return _logDir; }
            // Trailing backslashes are stripped because WriteToLogFile joins the directory and
            // file with a literal backslash. For example, "C:\Logs\" becomes "C:\Logs", avoiding a
            // doubled separator.
            set { _logDir = value.TrimEnd('\\'); }
        }

        public string LogFile
        {
            get { return _logFile; }
            set
            {
                // The suffix test is case-sensitive and runs on the trimmed value, while the
                // stored value is untrimmed. "app" becomes "app.log", and "APP.LOG" becomes
                // "APP.LOG.log".
                if (value.Trim().EndsWith(".log"))
                    _logFile = value;
                else
                    _logFile = value + ".log";
            }
        }

        public bool UniqueLogFilePerDay
        {
            get { return _uniqueLogFilePerDay; }
            set { _uniqueLogFilePerDay = value; }
        }

        public bool IncludeThreadId
        {
            get { return _includeThreadId; }
            set { _includeThreadId = value; }
        }

        public string Delimiter
        {
            get { return _delimiter; }
            set { _delimiter = value; }
        }
        
        /// <summary>
        /// Empty or whitespace messages are dropped silently. The severity filter compares enum
        /// values, so it depends on EventSeverity being ordered from least to most severe.
        /// </summary>
        public void WriteToLogFile(string messageToLog, EventSeverity severity)
        {
            if (string.IsNullOrWhiteSpace(messageToLog))
                return;

            if (severity < MinimumSeverity)
                return;

            string datePrefix = "";
            // With per-day files the name gains a "yyyyMMdd_" prefix, so LogDir "C:\Logs" and
            // LogFile "app.log" give a path like C:\Logs\yyyyMMdd_app.log, with a new file each
            // day.
            if (UniqueLogFilePerDay)
            {
                datePrefix = DateTime.Now.ToString("yyyyMMdd_");
            }

            string logFilePath = string.Format(@"{0}\{1}{2}", LogDir, datePrefix, LogFile);
            
            TextWriter writer = null;
            
            string message;
            // A per-day file already carries the date in its name, so each line stamps only the
            // time; a single shared file needs the full date on every line.
            if (UniqueLogFilePerDay)
                message = string.Format("[{0:HH:mm:ss.fff}]", DateTime.Now);
            else
                message = string.Format("[{0:yyyy-MM-dd HH:mm:ss.fff}]", DateTime.Now);
            
            // Each line is laid out as [timestamp], then Delimiter and the severity, then
            // optionally Delimiter and the managed thread id, and finally Delimiter and the
            // message.
            message = message + string.Format("{0}{1}", Delimiter, severity);

            if (IncludeThreadId)
            {
                message = message + string.Format("{0}{1}", Delimiter, Thread.CurrentThread.ManagedThreadId);
            }

            message = message + string.Format("{0}{1}", Delimiter, messageToLog);

            // lock to prevent writing log file using
            // different threads simultaneously

            lock (_syncObject)
            {
                try
                {
                    // if the directory doesn't exist, create it
                    if (!Directory.Exists(LogDir))
                        Directory.CreateDirectory(LogDir);

                    // The stream returned by File.Create is closed at once so no handle is left
                    // open when AppendText opens the same file.
                    if (!File.Exists(logFilePath))
                        File.Create(logFilePath).Close();

                    // Only IOException is swallowed here; other exceptions, such as
                    // UnauthorizedAccessException, propagate to the caller after the finally block
                    // runs.
                    writer = File.AppendText(logFilePath);

                    // write to the log file
                    writer.WriteLine(message);
                }
                catch (IOException)
                {
                    // ignore IO exceptions
                }
                finally
                {
                    // close the stream
                    if (writer != null)
                    {
                        // Runs in finally so the file handle is released even if WriteLine throws.
                        writer.Close();
                        writer.Dispose();
                    }
                }
            }
        }

        public void WriteToLogFile(string messageToLog)
        {
            // Untyped messages default to Debug, the lowest level this class filters on.
            WriteToLogFile(messageToLog, EventSeverity.Debug);
        }

        [Obsolete("Legacy method for XtraBanner. Do not use this method! Use WriteToLogFile(message, EventSeverity.Debug) instead.")]
        public void WriteToLogFileDebug(string eventName, string itemSubject, string messageToLog)
        {
            WriteToLogFile(string.Format("eventName={0} itemSubject={1} message={2}", eventName, itemSubject, messageToLog), EventSeverity.Debug);
        }

        /// <summary>
        /// The message and severity are filtered exactly as in WriteToLogFile before any EventLog
        /// object is created.
        /// </summary>
        public void WriteToEventViewer(string messageToLog, EventSeverity severity, int eventId = 1)
        {
            if (string.IsNullOrWhiteSpace(messageToLog))
                return;

            if (severity < MinimumSeverity)
                return;

            EventLog eventLog = new EventLog();
            try
            {
                eventLog.Log = EventLogName;
                eventLog.Source = ProductName;
                eventLog.WriteEntry(messageToLog, severity.ToEventLogEntryType(), eventId);
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing source or denied access, is recorded in the file
                // at Error level, and the original message is then written to the file with its
                // own severity. Both writes still pass through the MinimumSeverity filter.
                WriteToLogFile("{EventLog.WriteEntry => Exception: " + ex.Message, EventSeverity.Error);
                WriteToLogFile(messageToLog, severity);
            }
            finally
            {
                // The EventLog is closed and disposed in finally whether the write succeeded or
                // fell back to the file.
                eventLog.Close();
                eventLog.Dispose();
            }
        }

        public void WriteToEventViewer(string messageToLog)
        {
            // Defaults to Notification severity with event id 1001.
            WriteToEventViewer(messageToLog, EventSeverity.Notification, 1001);
        }

        /// <summary>
        /// Builds a single-line summary. For example, preText "Load" with an
        /// InvalidOperationException "bad" that wraps an IOException "disk" gives "Load: {Exception
        /// =&gt; InvalidOperationException: bad}{Inner[1] =&gt; IOException: disk}". A null
        /// exception throws at GetType.
        /// </summary>
        public void WriteException(Exception exception, string preText, EventSeverity severity, bool toEventViewer, bool toLogFile, int eventId = 1)
        {
            string message = "";
            if (!string.IsNullOrWhiteSpace(preText))
                message = message + preText + ": ";

            message = message + "{Exception => " + exception.GetType().Name + ": " + exception.Message + "}";

            // [max 5] se identificaron hasta 5 exepciones anidadas.
            Exception currentEx = exception.InnerException;
            // Walks at most five InnerException levels; deeper exceptions are left out of the
            // summary.
            for (int i = 1; i <= 5 && currentEx != null; i += 1)
            {
                message = message + string.Format("{{Inner[{2}] => {0}: {1}}}", currentEx.GetType().Name, currentEx.Message, i);
                currentEx = currentEx.InnerException;
            }

            if (toEventViewer)
            {
                // The event log gets the summary before any stack trace is appended, so only the
                // file copy can carry it.
                WriteToEventViewer(message, severity, eventId);
            }

            if (toLogFile)
            {
                // Exception.ToString() adds the full stack trace and inner chain, but only when
                // the logger is configured for Debug or lower.
                if (MinimumSeverity <= EventSeverity.Debug)
                    message = message + string.Format("{{StackTrace => {0}}}", exception);

                WriteToLogFile(message, severity);
            }
        }

        public void WriteException(Exception exception, string preText, EventSeverity severity)
        {
            // This overload and the next two write to the file only, never to the event viewer.
            WriteException(exception, preText, severity, false, true);
        }

        public void WriteException(Exception exception, string preText)
        {
            WriteException(exception, preText, EventSeverity.Error, false, true);
        }

        public void WriteException(Exception exception, string preText, int eventId)
        {
            WriteException(exception, preText, EventSeverity.Error, false, true, eventId);
        }

        public enum LogNames
        {
            Technical
        }

        public static void LogException(LogNames logName, Exception exception, string token, EventSeverity severity)
        {
            // The call goes to the file only, with the token text used as the prefix.
            Instance.WriteException(exception, token, severity);
        }

        public static void WriteToConsole(EventSeverity severity, string messageToLog)
        {
            // Console output uses the same severity filter, but it always separates fields with a
            // tab and ignores Delimiter.
            if (severity >= Instance.MinimumSeverity)
                Console.WriteLine("{0}\t{1}", severity, messageToLog);
        }

        public static void WriteToFile(EventSeverity severity, string messageToLog)
        {
            Instance.WriteToLogFile(messageToLog, severity);
        }

        public static void LogEvent(string source, string messageToLog, EventSeverity severity, int eventId)
        {
            // The source is prefixed as "source: message" before the event-log write.
            Instance.WriteToEventViewer(source + ": " + messageToLog, severity, eventId);
        }

        public static void LogError(string source, Exception exception, string preText)
        {
            Instance.WriteException(exception, source + ": " + preText);
        }

        public static void LogException(System.Reflection.MethodBase method, Exception exception, string preText)
        {
            // The method's name is prefixed to preText, as in "Save: could not write".
            Instance.WriteException(exception, method.Name + ": " + preText);
        }

        public static void Log(EventTitle title, string messageToLog, EventSeverity severity)
        {
            // Writes to the file only.
            Instance.WriteToLogFile(messageToLog, severity);
        }

        public static void Log(EventTitle title, Exception exception, string preText, EventSeverity severity = EventSeverity.Error)
        {
            Instance.WriteException(exception, preText, severity);
        }

        public static void Log(EventTitle title, Exception exception, string preText, EventSeverity severity, bool toEventViewer, bool toLogFile, int eventId)
        {
            Instance.WriteException(exception, preText, severity, toEventViewer, toLogFile, eventId);
        }

        public void Log(string messageToLog, EventSeverity severity)
        {
            WriteToLogFile(messageToLog, severity);
        }

        public void Log(Exception exception, string preText, EventSeverity severity)
        {
            WriteException(exception, preText, severity);
        }

        /// <summary>
        /// An alias for the same singleton; settings changed through it apply everywhere.
        /// </summary>
        public static Logger MMC { get { return Instance; } }

        public void Log(string messageToLog)
        {
            WriteToLogFile(messageToLog);
        }

        public void Error(string messageToLog)
        {
            WriteToLogFile(messageToLog, EventSeverity.Error);
        }

        public void Error(Exception exception, string preText)
        {
            WriteException(exception, preText, EventSeverity.Error);
        }
    
        /// <summary>The ConfigurationPoint service's event-log switch: its events also go to the event viewer.</summary>
        public static bool EnableEventLogging { get; set; }

        /// <summary>Creates (or empties) the service log in dir and sends this logger's file output there.</summary>
        public static void InitializeServiceLog(string dir, string fileName)
        {
            // The target file is created or truncated before the logger's directory and file name
            // point at it, so later writes append to an empty log.
            InitializeLog(dir, fileName);
            Instance.LogDir = dir;
            Instance.LogFile = fileName;
        }

        public static void InitializeCallFlowLog(string dir, string fileName)
        {
            // This method and InitializeLicensingLog only create or empty their files; they do not
            // redirect this logger's output.
            InitializeLog(dir, fileName);
        }

        public static void InitializeLicensingLog(string dir, string fileName)
        {
            InitializeLog(dir, fileName);
        }

        private static void InitializeLog(string dir, string fileName)
        {
            // CreateDirectory does nothing if the folder exists, and WriteAllText with an empty
            // string creates the file or truncates an existing one.
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, fileName), string.Empty);
        }

        public static void WriteServiceEvent(string messageToLog, EventSeverity severity = EventSeverity.Error, bool toEventViewer = false)
        {
            Instance.WriteToLogFile(messageToLog, severity);
            // An event-log entry needs both the caller's request and the global EnableEventLogging
            // switch; the file write happens either way, subject to MinimumSeverity.
            if (toEventViewer && EnableEventLogging)
                Instance.WriteToEventViewer(messageToLog, severity);
        }

        public static void WriteServiceEvent(string preText, Exception exception, EventSeverity severity = EventSeverity.Error, bool toEventViewer = false, bool toLogFile = true, string source = null)
        {
            // A non-null source is appended in brackets, so preText "Load" with source "Svc"
            // becomes "Load [Svc]". The event-viewer flag is also gated by EnableEventLogging.
            Instance.WriteException(exception, source == null ? preText : preText + " [" + source + "]", severity, toEventViewer && EnableEventLogging, toLogFile);
        }

        public void Trace(string messageToLog, EventSeverity severity)
        {
            // Behaves exactly like Log(message, severity).
            WriteToLogFile(messageToLog, severity);
        }

        public void Trace(Exception exception, string preText, EventSeverity severity)
        {
            WriteException(exception, preText, severity);
        }
    }
}
