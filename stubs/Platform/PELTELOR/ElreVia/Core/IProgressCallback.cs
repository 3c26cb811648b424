// Stand-in for the IDE platform: shows the progress of a long job (tasks, steps) and may let the user abort.
namespace PELTELOR.ElreVia.Core
{
    public interface IProgressCallback
    {
        bool Abortable { get; set; }

        void NextTask(string stTask, int nSteps, string stDetail);

        void TaskProgress(string stStep);

        void Finish();

        /// <summary>Whether the user asked to abort the job.</summary>
        bool Aborting { get; }
    }
}
