// Stand-in for the IDE platform: the progress of a long job: the stand-in shows none, it keeps the task and the steps done.
namespace PELTELOR.ElreVia.Core
{
    public class LengthyOperation : IProgressCallback2
    {
        public bool Abortable { get; set; }

        public string Task { get; private set; }

        public int StepsDone { get; private set; }

        public bool Finished { get; private set; }

        public void NextTask(string stTask, int nSteps, string stDetail)
        {
            Task = stTask;
            StepsDone = 0;
        }

        public void TaskProgress(string stStep) => StepsDone++;

        public void Finish() => Finished = true;
    }
}
