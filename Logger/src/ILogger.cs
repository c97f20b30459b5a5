/*
 * Declares the logging contract: one method per severity, one pairing text with an exception, and
 * two marking entry to and exit from a block.
 */
using System;

namespace Logger
{
    public interface ILogger
    {
        void Debug(string message);        
        void Info(string message);
        void Warning(string messag);
        void Error(string message);
        void Fatal(string message);
        void Exception(string message, System.Exception ex);
        /// <summary>
        /// The Logger class writes both block markers at Info level, the same level as Info.
        /// </summary>
        void EnterBlockMessage(string message);
        void LeaveBlockMessage(string message);        
    }
}
