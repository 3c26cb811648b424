// Stand-in for the IDE platform: the compile information of a build, kept in a file beside the
// project: the device's processor and, for each POU, its name, its code address and the compiled
// code object that the code generator made (with its relocations), stored with the platform's archive.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class CompileInfo : GenericObject2
    {
        [DefaultSerialization("Processor")]
        public string Processor;

        [DefaultSerialization("Names")]
        public List<string> Names = new List<string>();

        [DefaultSerialization("Addresses")]
        public List<uint> Addresses = new List<uint>();

        [DefaultSerialization("Codes")]
        public List<object> Codes = new List<object>();

        /// <summary>The file of the compile information of a project file: beside it, with the extension ".compileinfo".</summary>
        public static string FileOf(string stProjectFile) => System.IO.Path.ChangeExtension(stProjectFile, ".compileinfo");
    }
}
