using System.Collections.Generic;
using System.Diagnostics;

namespace Common
{
    /// <summary>
    /// Process-wide helpers; sw holds the named timers of a run.
    /// </summary>
    public static class Global
    {
        public static readonly NamedStopwatches sw = new NamedStopwatches();
    }

    /// <summary>
    /// Stopwatches by name. Start resumes a stopped one, so repeated Start/Stop pairs add up, and
    /// TraceElapsedTimes writes each total to the trace log in name order.
    /// </summary>
    public class NamedStopwatches
    {
        private readonly SortedDictionary<string, Stopwatch> watches = new SortedDictionary<string, Stopwatch>();

        public void Start(string name)
        {
            Stopwatch w;
            if (!watches.TryGetValue(name, out w)) watches[name] = w = new Stopwatch();
            w.Start();
        }

        public void Stop(string name)
        {
            Stopwatch w;
            if (watches.TryGetValue(name, out w)) w.Stop();
        }

        public void TraceElapsedTimes()
        {
            foreach (KeyValuePair<string, Stopwatch> w in watches)
                TraceLogger.l.TraceError("Elapsed " + w.Key + ": " + w.Value.Elapsed.TotalSeconds.ToString("0.000") + " s");
        }
    }
}
