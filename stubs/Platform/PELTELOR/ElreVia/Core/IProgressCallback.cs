// Stand-in for the IDE platform: shows the progress of a long job (tasks, steps) and may let the user abort.
namespace PELTELOR.ElreVia.Core
{
    public interface IProgressCallback
    {
        bool Abortable { get; set; }

        void NextTask(string stTask, int nSteps, string stDetail);

        void TaskProgress(string stStep);

        /// <summary>The step and the number of steps it stands for.</summary>
        void TaskProgress(string stStep, int nSteps);

        void Finish();

        /// <summary>Whether the user asked to abort the job.</summary>
        bool Aborting { get; }
    }
}
