/*
 * Runs the installer-support program as a separate process through Tool.Run, then checks its
 * console output, its exit codes and the files it writes. Each test works in a fresh temporary
 * folder. The positional arguments are always the plug-in file or folder, the launcher's bin
 * folder, the output file and the error file, in that order, followed by optional switches. A
 * clean run leaves no error file. A failing run exits with 1 and names the offending input in the
 * error file.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ElreVia.Tests.StandAlone
{
    /// <summary>CoreInstallerSupport.exe (099) as the installer runs it.</summary>
    public class InstallerSupportTests
    {
        private const string Part = "CoreInstallerSupport";
        private const string Exe = "CoreInstallerSupport.exe";
        /// <summary>
        /// The built platform assembly in the launcher's bin folder. Some tests pass it directly as
        /// the single plug-in input; others copy it into a test folder.
        /// </summary>
        private static readonly string PlatformDll = Path.Combine(Launcher.BinFolder, "PELTELOR.ElreVia.Platform.dll");

        [Fact]
        public void AppDomainManagerNamesItsAssemblyAndTypeWithoutNewline()
        {
            // Out is compared exactly as captured, so any trailing newline the program printed
            // would make these equality checks fail.
            Assert.Equal("PELTELOR.ElreVia.Platform, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", Tool.Run(Part, Exe, "-getAppDomainManagerAssembly").Out);
            Assert.Equal("PELTELOR.ElreVia.Utilities.InstallerAppDomainManager", Tool.Run(Part, Exe, "-getAppDomainManagerType").Out);
        }

        [Fact]
        public void OnePlugInGivesItsReferencesAndTypeGuids()
        {
            string folder = Tool.TempFolder(), info = Path.Combine(folder, "info.xml"), errors = Path.Combine(folder, "errors.txt");
            // With a single assembly file as the first argument, the output XML holds one PlugIn
            // element describing that assembly.
            var run = Tool.Run(Part, Exe, PlatformDll, Launcher.BinFolder, info, errors);
            Assert.Equal(0, run.ExitCode);
            XElement plugIn = XDocument.Load(info).Root.Element("PlugIn");
            Assert.Equal("PELTELOR.ElreVia.Platform", (string)plugIn.Attribute("name"));
            Assert.Contains(plugIn.Elements("Reference"), r => (string)r.Attribute("name") == "System.Windows.Forms");
            // Single fails if the Engine type is listed twice or not at all.
            XElement engine = plugIn.Elements("Type").Single(t => (string)t.Attribute("name") == "PELTELOR.ElreVia.Core.Engine");
            Assert.Equal("PELTELOR.ElreVia.Core.IEngine", (string)engine.Attribute("systemInterface"));
            // The error file is only created when something fails, so its absence shows the run
            // reported nothing.
            Assert.False(File.Exists(errors));
        }

        [Fact]
        public void FolderBundlesItsPlugInsAndReportsABrokenOneAndUnknownOptions()
        {
            // The "sub" folder holds a plug-in one level down, so the run must search subfolders
            // to find it.
            string folder = Tool.TempFolder(), plugIns = Path.Combine(folder, "plugins");
            Directory.CreateDirectory(Path.Combine(plugIns, "sub"));
            File.Copy(PlatformDll, Path.Combine(plugIns, "Platform.plugin.dll"));
            File.Copy(Path.Combine(Launcher.BinFolder, "ElreVia.exe"), Path.Combine(plugIns, "sub", "ElreVia.plugin.dll"));
            // This file carries the plug-in suffix but is plain text, so loading it fails and it
            // is named in the error file.
            File.WriteAllText(Path.Combine(plugIns, "Broken.plugin.dll"), "no assembly");
            // Without the ".plugin.dll" suffix, this file is not taken as a plug-in and produces
            // no PlugIn element.
            File.WriteAllText(Path.Combine(plugIns, "Other.dll"), "not a plug-in");
            string info = Path.Combine(folder, "info.xml"), errors = Path.Combine(folder, "errors.txt");
            // The unknown switch is reported on stderr but does not prevent the output file from
            // being written; no exit code is checked here.
            var run = Tool.Run(Part, Exe, plugIns, Launcher.BinFolder, info, errors, "--omitTypeInformation", "--bogus");
            Assert.Contains("Invalid option '--bogus'", run.Err);
            XElement root = XDocument.Load(info).Root;
            // Names are sorted before comparing, so the order in which the folder is walked does
            // not matter.
            Assert.Equal(new[] { "ElreVia", "PELTELOR.ElreVia.Platform" }, root.Elements("PlugIn").Select(p => (string)p.Attribute("name")).OrderBy(n => n));
            // With --omitTypeInformation, no Type element appears at any depth.
            Assert.Empty(root.Descendants("Type"));
            Assert.Contains("Broken.plugin.dll", File.ReadAllText(errors));
        }

        [Fact]
        public void InterfaceChecksumsListEachPublicInterfaceOnce()
        {
            string folder = Tool.TempFolder(), sums = Path.Combine(folder, "sums.txt");
            var run = Tool.Run(Part, Exe, PlatformDll, Launcher.BinFolder, sums, Path.Combine(folder, "errors.txt"), "--getInterfaceChecksums");
            Assert.Equal(0, run.ExitCode);
            string[] lines = File.ReadAllLines(sums);
            // Each line is an interface's full name, a space and 16 uppercase hex digits; the
            // concrete Engine class gets no line.
            Assert.Contains(lines, l => System.Text.RegularExpressions.Regex.IsMatch(l, @"^PELTELOR\.ElreVia\.Core\.IEngine [0-9A-F]{16}$"));
            Assert.DoesNotContain(lines, l => l.StartsWith("PELTELOR.ElreVia.Core.Engine "));
        }

        [Fact]
        public void MissingPlugInWritesTheErrorFileAndExitsOne()
        {
            string folder = Tool.TempFolder(), errors = Path.Combine(folder, "errors.txt");
            // The plug-in path points at a file that was never created.
            var run = Tool.Run(Part, Exe, Path.Combine(folder, "none.plugin.dll"), Launcher.BinFolder, Path.Combine(folder, "info.xml"), errors);
            Assert.Equal(1, run.ExitCode);
            Assert.Contains("none.plugin.dll", File.ReadAllText(errors));
        }

        [Fact]
        public void WrongNumberOfArgumentsExitsOne()
        {
            // Three arguments are fewer than the four positional ones every run needs.
            var run = Tool.Run(Part, Exe, "a", "b", "c");
            Assert.Equal(1, run.ExitCode);
            Assert.Contains("Wrong number of arguments.", run.Err);
        }
        [Fact]
        public void UnresolvedReferencesFailUnlessAGacPathHoldsThemOrChecksAreOff()
        {
            // The tests' own assembly, alone in a folder, refers to xunit, which the launcher's folder lacks.
            string folder = Tool.TempFolder(), plugIn = Path.Combine(folder, "Tests.plugin.dll"), errors = Path.Combine(folder, "errors.txt");
            // Only the test assembly is copied, not its dependencies, so its xunit reference
            // cannot be resolved from the bin folder.
            File.Copy(typeof(InstallerSupportTests).Assembly.Location, plugIn);
            string testsFolder = Path.GetDirectoryName(typeof(InstallerSupportTests).Assembly.Location);

            Assert.Equal(1, Tool.Run(Part, Exe, plugIn, Launcher.BinFolder, Path.Combine(folder, "1.xml"), errors).ExitCode);
            Assert.Contains("reference xunit.core", File.ReadAllText(errors));
            // Deleted so the next two runs can be shown not to write a new error file.
            File.Delete(errors);
            // The path list is separated by semicolons; the entry that does not exist is passed
            // over, and the tests' folder, which holds xunit, resolves the reference.
            Assert.Equal(0, Tool.Run(Part, Exe, plugIn, Launcher.BinFolder, Path.Combine(folder, "2.xml"), errors, "--gacAssemblyPath=/nonexistent;" + testsFolder).ExitCode);
            // Each run writes its own XML file, so no output from an earlier run is overwritten.
            Assert.Equal(0, Tool.Run(Part, Exe, plugIn, Launcher.BinFolder, Path.Combine(folder, "3.xml"), errors, "--disableReferenceChecks", "--omitTypeInformation").ExitCode);
            Assert.False(File.Exists(errors));
        }
    }
}
