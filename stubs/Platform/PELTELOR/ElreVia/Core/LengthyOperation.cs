// Stand-in for the IDE platform: the progress of a long job that a plug-in started; it keeps the
// current task and step (the window shows no progress bar here).
namespace PELTELOR.ElreVia.Core
{
    public class LengthyOperation : IProgressCallback2
    {
        public bool Abortable { get; set; }

        public string Task { get; private set; }

        public string Step { get; private set; }

        public bool Finished { get; private set; }

        public void NextTask(string stTask, int nSteps, string stDetail)
        {
            Task = stTask;
            Step = null;
        }

        public void TaskProgress(string stStep)
        {
            Step = stStep;
        }

        public int Progress { get; private set; }

        /// <summary>The window offers no abort here.</summary>
        public bool Aborting => false;

        public void TaskProgressAbsolute(string stStep, int nProgress)
        {
            Step = stStep;
            Progress = nProgress;
        }

        public void TaskProgress(string stStep, int nSteps)
        {
            Step = stStep;
        }

        public void Finish()
        {
            Finished = true;
        }
    }
}
