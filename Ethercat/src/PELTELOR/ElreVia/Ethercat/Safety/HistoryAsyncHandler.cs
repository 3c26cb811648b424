using System;
using System.Threading;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>A finished operation as its callback gets it: done at once, its state the result.</summary>
    public class HistoryAsyncHandler : IAsyncResult
    {
        public HistoryAsyncHandler(object asyncState)
        {
            AsyncState = asyncState;
        }

        public object AsyncState { get; }

        public WaitHandle AsyncWaitHandle => new ManualResetEvent(true);

        public bool CompletedSynchronously => true;

        public bool IsCompleted => true;
    }
}
