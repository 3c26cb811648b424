using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>A task of the task configuration.</summary>
    public interface ITaskObject : IObject
    {
        IPouObjectList POUs { get; }

        KindOfTask KindOf { get; }

        string Priority { get; set; }

        /// <summary>The cycle time of a cyclic task, in IntervalUnit.</summary>
        string Interval { get; set; }

        string IntervalUnit { get; set; }

        /// <summary>A call of the POU, not yet in the list.</summary>
        IPouObject CreatePOU(string stName);
    }
}
