using PELTELOR.ElreVia.Trace.Plotter;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>The trace editor as its commands see it.</summary>
    public interface ITraceEditor
    {
        EMode InteractionMode { get; set; }

        TraceRec Record { get; }

        bool IsLoggedIn();

        bool IsRunning();

        void Start();

        void Stop();
    }
}
