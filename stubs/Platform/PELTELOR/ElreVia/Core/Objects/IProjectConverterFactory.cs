// Stand-in for the IDE platform: a converter of projects or libraries of another format.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IProjectConverterFactory
    {
        ProjectType ProjectType { get; }

        /// <summary>The file dialog's filter of the format ("label|pattern" pairs).</summary>
        string FileFilter { get; }
    }
}
