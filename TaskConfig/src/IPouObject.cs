namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>A call of a POU by a task: the name of the POU (or of the program instance) that it calls.</summary>
    public interface IPouObject
    {
        /// <summary>Stays the same while the call is renamed or moved.</summary>
        long Id { get; }

        string Name { get; set; }

        string Comment { get; set; }
    }
}
