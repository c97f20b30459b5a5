using Logger;
using log4net;
using System;
using System.Globalization;
using System.IO;

namespace Logger
{    
    /// <summary>
    /// Every method takes the same lock and skips logging when no log instance is held.
    /// </summary>
    public class Logger : ILogger
    {
        private readonly ILog _AppLog = null;

        /// <summary>
        /// parameteriazed constructor
        /// </summary>
        public Logger(string logfilepath,string logConfigPath)
        {            
            //Get log instanse 
            _AppLog = LogManager.GetLogger("Application");
           
                // The file path comes from the logfilepath argument and decides where messages go.
                GlobalContext.Properties["LogFile"] = logfilepath;                  
            CultureInfo.CurrentCulture.ClearCachedData();                      
            // Date is captured once, on the constructing thread, so it stays at construction time
            // and other threads do not see it.
            ThreadContext.Properties["Date"] = DateTime.Now;

            // Configuration runs after the context properties are set, so the config file can read
            // LogFile and Date when its appenders start.
            log4net.Config.XmlConfigurator.Configure(new FileInfo(logConfigPath));
            
        }
        /// <summary>
        ///  Debug method for logging the messages 
        /// </summary> 
        /// <param name="message"></param>
        public void Debug(string message)
        {
            // Locking on this serializes every logging call on one instance, so messages from
            // different threads are written one at a time.
            lock (this)
            { 
                if (_AppLog != null)
                {
                    _AppLog.Debug(message);
                }
            }
        }

        public void EnterBlockMessage(string message)
        {
            lock (this)
            { 
                if (_AppLog != null)
                {
                    _AppLog.Info(message);
                }
            }
        }

        /// <summary>
        ///  Error method for logging error message text 
        /// </summary> 
        /// <param name="message"></param>
        public void Error(string message)
        {
            lock (this)
            {
                if (_AppLog != null)
                {
                    _AppLog.Error(message);
                }
            }
        }
        /// <summary>
        ///  Exception method for logging error message in case of exception 
        /// </summary> 
        /// <param name="message"></param>
        public void Exception(string message, System.Exception ex)
        {
            lock (this)
            { 
                if (_AppLog != null)
                {
                    // Exceptions are logged at Fatal level, not Error, together with the exception
                    // details.
                    _AppLog.Fatal(message, ex);
                }
            }
        }

        /// <summary>
        /// Fatal method for logging error message text 
        /// </summary> 
        /// <param name="message"></param>
        public void Fatal(string message)
        {
            lock (this)
            { 
                if (_AppLog != null)
                {
                    _AppLog.Fatal(message);
                }
            }
        }

        /// <summary>
        /// Info method for logging the messages 
        /// </summary> 
        /// <param name="message"></param>
        public void Info(string message)
        {
            lock (this)
            { 
                if (_AppLog != null)
                {
                    _AppLog.Info(message);
                }
            }
        }

        /// <summary>
        /// Leaving a block logs at Info, so it is written only when Info is enabled.
        /// </summary>
        public void LeaveBlockMessage(string message)
        {
            lock (this)
            { 
                if (_AppLog != null)
                {
                    _AppLog.Info(message);
                }
            }
        }

        /// <summary>
        /// Warning  method for logging the messages 
        /// </summary> 
        /// <param name="message"></param>
        public void Warning(string message)
        {
            lock (this)
            { 
                if (_AppLog != null)
                {
                    _AppLog.Warn(message);
                }
            }
        }
    }
}
