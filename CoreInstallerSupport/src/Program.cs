#define DEBUG

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;
using System.Security.Policy;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CoreInstallerSupport
{
    class Program
    {
        static void Main(string[] args)
        {
            // Written without a trailing newline so the caller gets exactly the assembly name and
            // nothing else.
            if(args.Length == 1 && args[0] == "-getAppDomainManagerAssembly")
            {
                Console.Out.Write(typeof(InstallerAppDomainManager).Assembly.FullName);
                return;
            }

            if(args.Length == 1 && args[0] == "-getAppDomainManagerType")
            {
                Console.Out.Write(typeof(InstallerAppDomainManager).FullName);
                return;
            }

            // Four mandatory arguments plus at most four options.
            if(args.Length < 4 || args.Length > 8)
            {
                Console.Error.WriteLine("Wrong number of arguments.");
                Environment.Exit(1);
                return;
            }

            // first 4 arguments are mandatory
            string interfaceFilePath = args[0];
            // This is treated as a directory. For "C:\X\Bin", LacBinaries resolves to
            // "C:\X\LacBinaries".
            string assemblyPath = args[1];        
            string pluginInfoFilePath = args[2];
            string errorOutputPath = args[3];

            // and now interpret the options
            string[] gacAssemblyPath = null;
            bool disableReferenceChecks = false;
            bool getInterfaceChecksums = false;
            bool omitTypeInformation = false;
            string deferredCommonFolderPath = null;
        
            for(int i = 4; i < args.Length; ++i)
            {
                // Only the first occurrence of each option is taken. A repeat of any option except
                // --getInterfaceChecksums falls through to the invalid-option branch.
                if(gacAssemblyPath == null && args[i].StartsWith("--gacAssemblyPath="))
                {
                    // 18 is the length of "--gacAssemblyPath=". For example,
                    // "--gacAssemblyPath=A;B" yields {"A", "B"}.
                    gacAssemblyPath = args[i].Substring(18).Split(';');
                }
                else if(!disableReferenceChecks && args[i].Equals("--disableReferenceChecks"))
                {
                    disableReferenceChecks = true;
                }
                else if (args[i].Equals("--getInterfaceChecksums"))
                {
                    getInterfaceChecksums = true;
                }
                else if (!omitTypeInformation && args[i].Equals("--omitTypeInformation"))
                {
                    omitTypeInformation = true;
                }
                else if (deferredCommonFolderPath == null && args[i].StartsWith("--deferedCommonFolder="))
                {
                    // 22 is the length of "--deferedCommonFolder=". The option must be spelled
                    // exactly that way to match.
                    deferredCommonFolderPath = args[i].Substring(22);
                }
                else
                {
                    // Unknown options are only reported. Processing continues with the rest.
                    Console.Error.WriteLine("Invalid option '{0}'", args[i]);
                }
            }

            // always add lacbinaries at the start of the list of gac assembly paths
            var allGacAssemblyPath = new List<string>() { Path.Combine(new DirectoryInfo(assemblyPath).Parent.FullName, "LacBinaries") };

            // add further paths if they exist
            if(gacAssemblyPath != null)
            {
                // Extra paths are appended, so LacBinaries always stays first in the list.
                allGacAssemblyPath.AddRange(gacAssemblyPath);
            }

            // create new setup parameter for app domain so we can hook in our own application domain manager
            var clrSetup = new AppDomainSetup();
            clrSetup.ApplicationBase = assemblyPath;
            clrSetup.ConfigurationFile = "CoreInstallerSupport.exe.config";

            // create new app domain and get its app domain manager
            var domain = AppDomain.CreateDomain("Installer AppDomain", null, clrSetup);
            // This is null unless the new domain's configuration installs
            // InstallerAppDomainManager. The assert below stays active because DEBUG is defined at
            // the top of this file.
            var appDomainManager = domain.DomainManager as InstallerAppDomainManager;
            // Mono installs no domain manager from the configuration: then one is created in the new domain.
            if (appDomainManager == null)
                appDomainManager = (InstallerAppDomainManager)domain.CreateInstanceAndUnwrap(typeof(InstallerAppDomainManager).Assembly.FullName, typeof(InstallerAppDomainManager).FullName);

            // this should not fail since we have just created this domain manager so it has to exist
            Debug.Assert(appDomainManager != null);

            try
            {
                // Checksum mode wins over folder mode, even when the first argument is a
                // directory.
                if (getInterfaceChecksums)
                {
                    if(!appDomainManager.DumpInterfaceChecksums(interfaceFilePath, assemblyPath, pluginInfoFilePath, errorOutputPath, allGacAssemblyPath.ToArray()))
                    {
                        // if someone throws exceptions in IPluginBase Get/CheckInterfaceForChange, there is no way we can detect, but we can indicate here that something had gone wrong!
                        Environment.Exit(1);
                    }
                }
                else if(Directory.Exists(interfaceFilePath))
                {
                    // If no deferred common folder is given, the assembly path is used instead.
                    string actualDeferredCommonFolderPath = (deferredCommonFolderPath == null ? assemblyPath : deferredCommonFolderPath);

                    // Searches subfolders too, so nested plug-ins are included.
                    var plugIns = Directory.GetFiles(interfaceFilePath, "*.plugin.dll", SearchOption.AllDirectories);
                    appDomainManager.DumpPlugInInfoBundle(plugIns, actualDeferredCommonFolderPath, pluginInfoFilePath, errorOutputPath, allGacAssemblyPath.ToArray(), disableReferenceChecks, !omitTypeInformation);
                }
                else
                {                    
                    if(!appDomainManager.DumpPlugInInfo(interfaceFilePath, assemblyPath, pluginInfoFilePath, errorOutputPath, allGacAssemblyPath.ToArray(), disableReferenceChecks, !omitTypeInformation))
                    {
                        // if someone throws exceptions in IPluginBase Get/CheckInterfaceForChange, there is no way we can detect, but we can indicate here that something had gone wrong!
                        Environment.Exit(1);
                    }
                }
            }
            catch (Exception e)
            {
                // write errors to error file (can be used to debug or create bug reports
                if(!File.Exists(errorOutputPath))
                {
                    using (StreamWriter sw = new StreamWriter(errorOutputPath))                
                    {
                        sw.WriteLine(e.Message);
                    }
                }
                else
                {                    
                    // StreamWriter overwrites the existing file, so only the latest message
                    // remains.
                    using (StreamWriter sw = new StreamWriter(errorOutputPath))
                    {
                        sw.WriteLine(e.Message);
                    }
                }

                // if someone throws exceptions in IPluginBase Get/CheckInterfaceForChange, there is no way we can detect, but we can indicate here that something had gone wrong!
                Environment.Exit(1);
            }
        }        
    }
}
