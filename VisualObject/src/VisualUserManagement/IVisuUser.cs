namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>A user of the visualisation user management; the password is kept as given (hashed by the list when asked).</summary>
    public interface IVisuUser
    {
        int Id { get; set; }

        string Name { get; set; }

        string FullName { get; set; }

        string Password { get; set; }

        /// <summary>The name of the group the user belongs to.</summary>
        string Group { get; set; }

        string Description { get; set; }

        bool IsDeactivated { get; set; }

        bool IsEmpty { get; }
    }
}
