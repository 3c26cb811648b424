using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.PLCopenXML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// Base script view of a project tree object. Later revisions add overloads rather than
    /// changing these signatures.
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptObject : IScriptTreeObject, IBaseObject<IScriptObject>
    {
        Guid type { get; }
        Guid guid { get; }

        IList<Guid> embedded_object_types { get; }

        [return: Name("name")]
        string get_name([Named("resolve_localized_display_name"), Optional]bool resolve_localized_display_name);
        [return: Name("success")]
        void rename([Named("newName")]string stNewName);

        int index { get; }

        bool is_folder { get; }

        object parent { get; }

        new void remove();

        /// <summary>
        /// A new_index of -1 is the default.
        /// </summary>
        new void move(IExtendedObject<IScriptObject> new_parent, [Name("new_index")] int new_index = -1);

        new void move(IExtendedObject<IScriptProject> new_parent, [Name("new_index")] int new_index = -1);

        string export_xml(IExportReporter reporter, [Optional]string path, [Optional] bool recursive);

        void import_xml([Name("reporter")]IImportReporter reporter, [Name("dataOrPath")]string dataOrPath);
    }

    [ReleasedInterfaceAttribute]
    public interface IScriptObject2 : IScriptObject
    {
        /// <summary>
        /// Adds the export_folder_structure flag. The new modifier hides the base overload.
        /// </summary>
        [return: Name("path")]
        new string export_xml(IExportReporter reporter, [DefaultParameterValue(null)] string path, [DefaultParameterValue(false)] bool recursive, bool export_folder_structure);

        new void import_xml(IImportReporter reporter, string dataOrPath, bool import_folder_structure);

        /// <summary>
        /// Exports to the destination in the native format. recursive defaults to true.
        /// </summary>
        void export_native(string destination, [DefaultParameterValue(true)] bool recursive, [DefaultParameterValue(null)] string profile_name, [DefaultParameterValue(null)] INativeExportReporter reporter);

        [return: Name("result")]
        NativeImportResult import_native(IEnumerable<string> filenames, [DefaultParameterValue(null)] NativeImportFilter filter, [DefaultParameterValue(null)] INativeImportHandler handler);

        /// <summary>
        /// Single-file form of the native import above.
        /// </summary>
        [return: Name("result")]
        NativeImportResult import_native(string filename, [DefaultParameterValue(null)] NativeImportFilter filter, [DefaultParameterValue(null)] INativeImportHandler handler);
    }

    [ReleasedInterfaceAttribute]
    public interface IScriptObject3 : IScriptObject2
    {
        /// <summary>
        /// Creates a folder with the given name.
        /// </summary>
        void create_folder(string foldername);
    }

    [ReleasedInterfaceAttribute]
    public interface IScriptObject4 : IScriptObject3
    {
        /// <summary>
        /// Adds the declarations_as_plaintext flag on top of the revision 2 export.
        /// </summary>
        [return: Name("path")]
        string export_xml(IExportReporter reporter, [DefaultParameterValue(null)] string path, [DefaultParameterValue(false)] bool recursive, [DefaultParameterValue(false)] bool export_folder_structure, bool declarations_as_plaintext);
    }

    /// <summary>
    /// Adds C# optional parameters, so scripts can leave out trailing arguments.
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptObject5 : IScriptObject4
    {
        /// <summary>
        /// Get the signature CRC on the application
        /// </summary>
        /// <returns>CRC value of the object</returns>
        [return: Name("crc")]
        string get_signature_crc(object application = null, string default_value = null);

        /// <summary>
        /// Exports an object to xml file.
        /// </summary>
        /// <param name="reporter">Reports export progress (OPTIONAL)</param>
        /// <param name="path">Out: Path of xml file (OPTIONAL)</param>
        /// <param name="recursive">Whether to recursively export (OPTIONAL)</param>
        /// <param name="export_folder_structure">Whether to carry over eventual folder structure during export(OPTIONAL)</param>
        /// <param name="declarations_as_plaintext">Whether to export only parsed declarations (OPTIONAL)</param>
        /// <returns>Xml string on success</returns>
        [return: Name("xml")]
        string export_xml([Name("reporter")]IExportReporter reporter, string path = null, bool recursive = false, bool export_folder_structure = false, bool declarations_as_plaintext = false);

        /// <summary>
        /// Exports an object to xml file.
        /// </summary>
        /// <param name="path">Out: Path of xml file (OPTIONAL)</param>
        /// <param name="recursive">Whether to recursively export (OPTIONAL)</param>
        /// <param name="export_folder_structure">Whether to carry over eventual folder structure during export(OPTIONAL)</param>
        /// <param name="declarations_as_plaintext">Whether to export only parsed declarations (OPTIONAL)</param>
        /// <returns>Xml string on success</returns>
        [return: Name("xml")]
        string export_xml(string path = null, bool recursive = false, bool export_folder_structure = false, bool declarations_as_plaintext = false);

        /// <summary>
        /// Imports an object from an XML file.
        /// </summary>
        /// <param name="dataOrPath">The path of an XML file or the content of an XML file as string.</param>
        /// <param name="import_folder_structure">Whether to import contained folder structure(OPTIONAL)</param>
        void import_xml([Name("dataOrPath")]string dataOrPath, [Name("import_folder_structure")] bool import_folder_structure = false);

        /// <summary>
        /// Imports an object from an XML file.
        /// </summary>
        /// <param name="conflictResolve">the flags to resolve conflicts by</param>
        /// <param name="dataOrPath">The path of an XML file or the content of an XML file as string.</param>
        /// <param name="import_folder_structure">Whether to import contained folder structure(OPTIONAL)</param>
        void import_xml(PELTELOR.ElreVia.PLCopenXML.ConflictResolve conflictResolve, [Name("dataOrPath")]string dataOrPath, [Name("import_folder_structure")] bool import_folder_structure = false);
    }
}
