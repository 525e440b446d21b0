using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// Appends error and timing lines to omega_trace_log.txt beside the program, the file that the
    /// status bar messages name.
    /// </summary>
    public class TraceLogger
    {
        public static readonly TraceLogger l = new TraceLogger();

        public string FileName
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "omega_trace_log.txt"); }
        }

        public void TraceError(string message)
        {
            lock (this)
            {
                File.AppendAllText(FileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + message + Environment.NewLine);
            }
        }
    }
}
