// Stand-in for the IDE platform: the application domain manager of the installer's helper
// (CoreInstallerSupport.exe). In its own domain it loads plug-in assemblies as the component manager
// does and writes what the installer needs: the plug-in info (name, version, references, [TypeGuid]
// classes) and the checksums of the interfaces that a plug-in defines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Utilities
{
    public class InstallerAppDomainManager : AppDomainManager
    {
        private string[] _searchFolders = new string[0];

        public InstallerAppDomainManager()
        {
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
        }

        /// <summary>Writes the plug-in info of one plug-in assembly; false when it could not be read completely.</summary>
        public bool DumpPlugInInfo(string stPlugInPath, string stAssemblyPath, string stPlugInInfoFile, string stErrorOutput, string[] gacAssemblyPaths, bool bDisableReferenceChecks, bool bTypeInformation)
        {
            return DumpPlugInInfoBundle(new[] { stPlugInPath }, stAssemblyPath, stPlugInInfoFile, stErrorOutput, gacAssemblyPaths, bDisableReferenceChecks, bTypeInformation);
        }

        /// <summary>Writes the plug-in info of several plug-in assemblies into one file; false when one could not be read completely.</summary>
        public bool DumpPlugInInfoBundle(string[] plugInPaths, string stAssemblyPath, string stPlugInInfoFile, string stErrorOutput, string[] gacAssemblyPaths, bool bDisableReferenceChecks, bool bTypeInformation)
        {
            List<string> errors = new List<string>();
            SetSearchFolders(stAssemblyPath, gacAssemblyPaths);
            using (XmlWriter writer = XmlWriter.Create(stPlugInInfoFile, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("PlugIns");
                foreach (string stPath in plugInPaths)
                {
                    Assembly assembly = Load(stPath, errors);
                    if (assembly == null)
                        continue;
                    AssemblyName name = assembly.GetName();
                    writer.WriteStartElement("PlugIn");
                    writer.WriteAttributeString("name", name.Name);
                    writer.WriteAttributeString("version", name.Version.ToString());
                    writer.WriteAttributeString("file", Path.GetFileName(stPath));
                    foreach (AssemblyName reference in assembly.GetReferencedAssemblies().OrderBy(r => r.Name, StringComparer.OrdinalIgnoreCase))
                    {
                        writer.WriteStartElement("Reference");
                        writer.WriteAttributeString("name", reference.Name);
                        writer.WriteAttributeString("version", reference.Version.ToString());
                        writer.WriteEndElement();
                        if (!bDisableReferenceChecks)
                        {
                            try
                            {
                                Assembly.Load(reference);
                            }
                            catch (Exception e)
                            {
                                errors.Add(name.Name + ": reference " + reference.FullName + " cannot be loaded: " + e.Message);
                            }
                        }
                    }
                    if (bTypeInformation)
                    {
                        foreach (Type type in GetTypes(assembly, errors))
                        {
                            TypeGuidAttribute attr;
                            try
                            {
                                attr = TypeGuidAttribute.FromType(type);
                            }
                            catch (Exception e)
                            {
                                errors.Add(name.Name + ": " + type.FullName + ": " + e.Message);
                                continue;
                            }
                            if (attr == null)
                                continue;
                            writer.WriteStartElement("Type");
                            writer.WriteAttributeString("guid", attr.Guid.ToString("B"));
                            writer.WriteAttributeString("name", type.FullName);
                            object[] system = type.GetCustomAttributes(typeof(SystemInterfaceAttribute), false);
                            if (system.Length > 0)
                                writer.WriteAttributeString("systemInterface", ((SystemInterfaceAttribute)system[0]).InterfaceName);
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            return WriteErrors(stErrorOutput, errors);
        }

        /// <summary>
        /// Writes one line per public interface of the assembly: its full name and a checksum over its
        /// members' signatures, so that the installer sees when an interface has changed.
        /// </summary>
        public bool DumpInterfaceChecksums(string stInterfaceFile, string stAssemblyPath, string stPlugInInfoFile, string stErrorOutput, string[] gacAssemblyPaths)
        {
            List<string> errors = new List<string>();
            SetSearchFolders(stAssemblyPath, gacAssemblyPaths);
            Assembly assembly = Load(stInterfaceFile, errors);
            using (StreamWriter writer = new StreamWriter(stPlugInInfoFile))
            {
                if (assembly != null)
                {
                    foreach (Type type in GetTypes(assembly, errors).Where(t => t.IsInterface && t.IsPublic).OrderBy(t => t.FullName, StringComparer.Ordinal))
                    {
                        try
                        {
                            writer.WriteLine("{0} {1}", type.FullName, GetChecksum(type));
                        }
                        catch (Exception e)
                        {
                            errors.Add(type.FullName + ": " + e.Message);
                        }
                    }
                }
            }
            return WriteErrors(stErrorOutput, errors);
        }

        private static string GetChecksum(Type type)
        {
            StringBuilder sb = new StringBuilder(type.FullName);
            foreach (Type baseInterface in type.GetInterfaces().OrderBy(t => t.FullName, StringComparer.Ordinal))
                sb.Append(':').Append(baseInterface.FullName);
            foreach (string stMember in type.GetMembers().Select(m => m.MemberType + " " + m).OrderBy(s => s, StringComparer.Ordinal))
                sb.Append('\n').Append(stMember);
            using (SHA1 sha = SHA1.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString())), 0, 8).Replace("-", "");
        }

        private void SetSearchFolders(string stAssemblyPath, string[] gacAssemblyPaths)
        {
            _searchFolders = new[] { stAssemblyPath }.Concat(gacAssemblyPaths ?? new string[0]).Where(f => !string.IsNullOrEmpty(f)).ToArray();
        }

        private static Assembly Load(string stPath, List<string> errors)
        {
            try
            {
                return Assembly.LoadFrom(stPath);
            }
            catch (Exception e)
            {
                errors.Add(stPath + ": " + e.Message);
                return null;
            }
        }

        private static IEnumerable<Type> GetTypes(Assembly assembly, List<string> errors)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                errors.AddRange(e.LoaderExceptions.Select(x => assembly.GetName().Name + ": " + x.Message).Distinct());
                return e.Types.Where(t => t != null);
            }
        }

        private static bool WriteErrors(string stErrorOutput, List<string> errors)
        {
            if (errors.Count == 0)
                return true;
            File.WriteAllLines(stErrorOutput, errors);
            return false;
        }

        private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            string stName = new AssemblyName(args.Name).Name;
            foreach (string stFolder in _searchFolders)
            {
                foreach (string stExtension in new[] { ".dll", ".exe" })
                {
                    string stPath = Path.Combine(stFolder, stName + stExtension);
                    if (File.Exists(stPath))
                        return Assembly.LoadFrom(stPath);
                }
            }
            return null;
        }
    }
}
