/*
 * Sends each log message to a set of sinks. Log keeps the current sink array behind one lock,
 * stamps each message with local time to the millisecond, and writes it to every sink in turn. A
 * FileSink drops lines until Open has given it a writer. Shutdown closes every sink and empties
 * the array, so later writes go nowhere until Initialize runs again.
 */
using System;
using System.IO;

namespace BILogging
{
    public abstract class BaseLogSink
    {
        public abstract void Write(string line);

        public abstract void Close();
    }

    /// <summary>
    /// Appends to `<logLocation>/<name>.log`, flushing every line.
    /// </summary>
    public class FileSink : BaseLogSink
    {
        private readonly string name;
        private StreamWriter writer;

        public FileSink(string name)
        {
            this.name = name;
        }

        public string Open(string logLocation)
        {
            // Creates the folder if it is missing. The writer appends, so an existing log keeps
            // its earlier lines.
            Directory.CreateDirectory(logLocation);
            string path = Path.Combine(logLocation, name + ".log");
            writer = new StreamWriter(path, true) { AutoFlush = true };
            return path;
        }

        public override void Write(string line) => writer?.WriteLine(line);

        public override void Close()
        {
            writer?.Dispose();
            writer = null;
        }
    }

    /// <summary>
    /// Writes timestamped lines to every sink. Before Initialize there are no sinks, so Write
    /// writes nowhere.
    /// </summary>
    public static class Log
    {
        private static readonly object gate = new object();
        private static BaseLogSink[] sinks = Array.Empty<BaseLogSink>();

        public static void Initialize(BaseLogSink[] logSinks)
        {
            // Replaces the current sinks without closing them.
            lock (gate) sinks = logSinks;
        }

        public static void Write(string message)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message;
            lock (gate)
            {
                // Writing under the lock keeps lines from concurrent callers whole and in call
                // order within each sink.
                foreach (BaseLogSink sink in sinks) sink.Write(line);
            }
        }

        public static void Shutdown()
        {
            lock (gate)
            {
                foreach (BaseLogSink sink in sinks) sink.Close();
                sinks = Array.Empty<BaseLogSink>();
            }
        }
    }
}
