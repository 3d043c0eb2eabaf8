// Stand-in for Autodesk.ExtractorUtility: JSON text (handed on to Newtonsoft.Json), the crash-report
// service (here it only logs) and the accumulating log timer.
using System;
using log4net;

namespace Autodesk.ExtractorUtility
{
    public static class JsonSerializer
    {
        public static string Stringify(object value) => Newtonsoft.Json.JsonConvert.SerializeObject(value);
    }

    public static class ExceptionReporter
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ExceptionReporter));
        public static void Report(string message, Exception ex) { Log.Error(message, ex); }
    }

    public static class Log
    {
        public static class AccumulativeLogTimer
        {
            public class Accumulator : IDisposable
            {
                private static readonly ILog Logger = LogManager.GetLogger(typeof(Accumulator));
                private readonly string m_name;
                private readonly System.Diagnostics.Stopwatch m_watch = System.Diagnostics.Stopwatch.StartNew();
                public Accumulator(string name) { m_name = name; }
                public void Dispose() { Logger.DebugFormat("{0}: {1} ms", m_name, m_watch.Elapsed.TotalMilliseconds); }
            }
        }
    }
}
