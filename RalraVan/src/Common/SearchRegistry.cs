/*
 * Scans the machine-wide Uninstall registry keys for installations from one expected publisher and
 * turns each match into a DefaultInstallationInfo. GetDefaultInstallations stores its name filter
 * in the static InstallationInfo, which the lazy key iterator reads only while it is being
 * enumerated. The 32-bit registry view is scanned first, then the 64-bit view on 64-bit Windows.
 * The static AppPath is overwritten with each accepted key's DisplayIcon, and GetLocalInstaller
 * relies on that side effect.
 */
using RalraVan.Common;
using RalraVan.Interface;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace RalraVan.Common
{
    public static class SearchRegistry
    {
         public static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);//log4net
         public static string AppPath { get; set; }

         public static string InstallationInfo { get; set; }
                                        
         public static IEnumerable<DefaultInstallationInfo> GetDefaultInstallations(string targetInfo)
         {
             try
             {
                 // Must be set before enumeration starts, because the iterator below is lazy and
                 // reads InstallationInfo only when the foreach pulls keys.
                 InstallationInfo = targetInfo;

                 IEnumerable<IRegistryKey> installationKeys =
                     GetInstallationKeysFromRoot(RegistryHive.LocalMachine, RegistryView.Registry32);
                 if (System.Environment.Is64BitOperatingSystem)
                 {
                     installationKeys =
                         installationKeys.Concat(GetInstallationKeysFromRoot(RegistryHive.LocalMachine, RegistryView.Registry64));
                 }

                 var installations = new List<DefaultInstallationInfo>();
                 // Each yielded key is disposed when the iterator resumes, so it must be fully
                 // read inside this loop body. An exception raised while iterating, from the scan
                 // or the filter, escapes to the outer catch and discards keys already collected;
                 // an exception from one key only skips that key.
                 foreach (IRegistryKey key in installationKeys)
                 {
                     try
                     {
                         AppPath = key["DisplayIcon"];
                         installations.Add(CreateInstallation(key));
                     }
                     catch (Exception ex)
                     {
                         log.Error("Failed to read installation.", ex);
                     }
                 }

                 return installations;
             }
             catch (Exception e)
             {
                 log.Error("Failed to read DIAInstaller installations.", e);
             }

             return Enumerable.Empty<DefaultInstallationInfo>();
         }

         private static IEnumerable<IRegistryKey> GetInstallationKeysFromRoot(RegistryHive hive, RegistryView view)
         {
             var registry = new SystemRegistry();

             string[] keyNames =
                 registry.GetSubKeyNames(hive, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", view);
             if (keyNames == null)
             {
                 // A null list of subkey names, as when the Uninstall key cannot be read, yields
                 // an empty sequence.
                 yield break;
             }

             foreach (var keyName in keyNames)
             {
                 // Names containing InstallShield are dropped first, then only names that
                 // Guid.TryParse accepts, with or without braces, are opened.
                 if (keyName != null && keyName.Contains("InstallShield"))
                     continue;
                 IRegistryKey key;

                 if (Guid.TryParse(keyName, out _))
                 {
                     // The using block disposes the key once the consumer asks for the next item
                     // or stops enumerating.
                     using (key = registry.ReadKey(hive, System.IO.Path.Combine(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", keyName), view))
                     {
                         if (IsValidAppPathKey(key, InstallationInfo))
                         {
                             yield return key;
                         }
                     }
                 }
             }
         }

         private static bool IsValidAppPathKey(IRegistryKey key, string appNameKey)
         {
             if (key == null)
             {
                 return false;
             }

             string publisherName = key["Publisher"];
             if (publisherName == null)
             {
                 return false;
             }

             if (!publisherName.Equals("Delta Electronics, Inc.", StringComparison.OrdinalIgnoreCase))
             {
                 return false;
             }

             string displayName = key["DisplayName"];
             string installDate = key["InstallDate"];
             string installLocation = key["InstallLocation"];
             string reg = @"BribeLor-AX\s\d+\.\d+\.\d+\.\d+";
             
             // Installer entries are checked against DisplayIcon and a shorter pattern, "<name>
             // x.y", instead of the four-part BribeLor-AX version.
             if (appNameKey.Contains("DIAInstaller"))
             {
                 installLocation = key["DisplayIcon"];
                 // Example: appNameKey DIAInstaller gives DIAInstaller\s\d+\.\d, which matches
                 // "DIAInstaller 2.1" and also "DIAInstaller 2.10", since only the first minor
                 // digit is required.
                 reg = appNameKey + @"\s\d+\.\d";
             }

             return ((displayName != null) && (installDate != null) && (installLocation != null) && (Regex.IsMatch(displayName, reg)));
         }

         private static DefaultInstallationInfo CreateInstallation(IRegistryKey key)
         {
             var productId = new DefaultProductId(key);
             // key.Name must parse as a Guid; otherwise Guid.Parse throws, and the caller logs the
             // exception and skips the key.
             return new DefaultInstallationInfo(productId, Guid.Parse(key.Name));
         }

         /// <summary>
         /// Runs the scan with the installer filter only for its side effect and returns the
         /// DisplayIcon of the last accepted key. If nothing matched, AppPath keeps the value from
         /// any earlier scan, or null.
         /// </summary>
         public static string GetLocalInstaller()
         {
             GetDefaultInstallations(Constants.DIA_INSTALLER);
             return AppPath;
         }
    }
}
