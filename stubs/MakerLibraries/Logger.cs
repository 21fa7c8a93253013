// Stand-in for the maker's logging library ArrivalNetLogging, which can't be had here: it keeps the
// log events in memory, prints each line and hands the list to LogMessageEvent.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ArrivalNetLogging.Data;

namespace ArrivalNetLogging.Data
{
    public class LogEvent
    {
        public DateTime TimeStamp { get; set; }
        public string LogText { get; set; }
    }
}

namespace ArrivalNetLogging
{
    public static class Logger
    {
        private static readonly List<LogEvent> logEvents = new List<LogEvent>();

        /// <summary>
        /// Called with the whole list after each new line.
        /// </summary>
        public static Func<List<LogEvent>, Task> LogMessageEvent;

        public static void LogMessage(string message)
        {
            var logEvent = new LogEvent { TimeStamp = DateTime.Now, LogText = message };
            lock (logEvents)
            {
                logEvents.Add(logEvent);
            }
            Console.WriteLine($"{logEvent.TimeStamp:yyyy-MM-dd HH:mm:ss} {message}");
            LogMessageEvent?.Invoke(logEvents);
        }

        public static List<LogEvent> GetLogEvents()
        {
            return logEvents;
        }
    }
}
