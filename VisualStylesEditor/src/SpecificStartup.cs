/*
 * Runs an optional startup method from an external assembly named in the SpecificStartupAssembly
 * config section, in place of the editor's built-in initialization. ExternalAssemblyExists must be
 * called first, because it stores the assembly name that ExecuteExternalStartupCode later loads
 * from the entry assembly's folder. The method is then found by its full name and invoked with the
 * profile stream and a MessageService.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PELTELOR.VisualStylesEditor
{
    internal static class SpecificStartup
    {
        /// <summary>
        /// Set by ExternalAssemblyExists; empty when no external assembly is configured.
        /// </summary>
        private static string _assemblyName;

        public static bool ExternalAssemblyExists()
        {
            _assemblyName = GetConfigValue("SpecificStartupAssembly", "assemblyName");
            return _assemblyName != string.Empty;
        }

        private static string GetConfigValue(string sectionName, string key)
        {
            try
            {
                // A missing section or key yields an empty string rather than null, so callers
                // test against string.Empty.
                return (ConfigurationManager.GetSection(sectionName) as System.Collections.Specialized.NameValueCollection)?[key] ?? string.Empty;
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    String.Format("Cannot read key '{0}' from section '{1}' in App.config file:\n\n{2}", key, sectionName, exc.Message),
                    "Visual Style Editor",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // On a read error the process exits with code 2, so the return below is not
                // reached.
                Environment.Exit(2);
            }

            return string.Empty;
        }

        public static void ExecuteExternalStartupCode(
            Stream profileStream)
        {
            var assemblyLocation = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), _assemblyName);
            var methodToCall = GetConfigValue("SpecificStartupAssembly", "methodToCall");
            if (methodToCall == string.Empty)
            {
                throw new Exception(String.Format(
                    "Method name for external assembly {0} could not be found.",
                    assemblyLocation));
            }

            var executionAssembly = Assembly.LoadFile(assemblyLocation);
            // methodToCall holds the type's full name and the method name joined by a dot, and is
            // split at the last dot: N.C.M gives type N.C and method M. A value without any dot
            // makes Substring throw, and InitalizeStartup reports that exception.
            var type = executionAssembly.GetType(methodToCall.Substring(0, methodToCall.LastIndexOf('.')));
            var methodName = methodToCall.Substring(methodToCall.LastIndexOf('.') + 1);
            if (type == null || methodName == string.Empty)
            {
                throw new Exception(String.Format(
                    "The namespace or class {0} in the external assembly {1} could not be found.",
                    methodToCall,
                    assemblyLocation));
            }

            // Only a public static method matches. It is invoked with a null target, so it must
            // accept the profile stream and a MessageService as its two parameters.
            var methodInfo = type.GetMethod(methodName, BindingFlags.Static | BindingFlags.Public);
            if (methodInfo == null)
            {
                throw new Exception(String.Format(
                    "Method '{0}' not found in external assembly {1}",
                    methodName,
                    assemblyLocation));
            }
            methodInfo.Invoke(null, new object[] { profileStream, new MessageService() });
            return;
        }
    }
}
