// Stand-in for the IDE platform: an open project.
namespace PELTELOR.ElreVia.Core
{
    public interface IProject
    {
        int Handle { get; }

        string Name { get; }

        /// <summary>The folder of the project file.</summary>
        string Location { get; }

        /// <summary>The project's file path: its location and name.</summary>
        string Path { get; }

        /// <summary>The application of the project that is online (the online layer sets it at a login); Guid.Empty before.</summary>
        System.Guid ActiveApplication { get; set; }

        event ProjectChangedEventHandler ActiveApplicationChanged;

        /// <summary>Whether the project is a library (its file ends with .library).</summary>
        bool Library { get; }

        /// <summary>The project's id: its name without the file extension, unless it is given another.</summary>
        string Id { get; set; }

        /// <summary>The attributes the project was opened with (ProjectAttributes).</summary>
        System.Guid[] Attributes { get; }

        bool HasAttribute(System.Guid attribute);

        /// <summary>Closes the project: it leaves the open projects, its objects are dropped.</summary>
        void Close();

        /// <summary>Whether the project holds changes that are not saved.</summary>
        bool Dirty { get; }

        event ProjectChangedEventHandler DirtyChanged;

        /// <summary>Saves the project; it is no longer dirty.</summary>
        void Save();

        /// <summary>The profile that the project was created with, and its name as the compatibility version.</summary>
        bool GetProfile(out Components.Profile profile, out string stCompileVersion);

        bool Primary { get; }
        /// <summary>The nodes selected in the project's tree.</summary>
        Objects.ISVNode[] SelectedSVNodes { get; }
    }
}
