/*
 * Makes sure the native profiler engine's COM class is registered before opening the main window.
 * If the registry lacks its CLSID key, regsvr32 runs on DiagnosisToolEngine.dll from the
 * executable's folder. The launcher waits for it and then looks the key up again. Any failure or
 * exception ends in an error box and no form.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;

namespace DiagnosisToolLauncher {
	static class Program {
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() {
			#region Register native profiler, if needed

			try {
				RegistryKey rkCoRProfileDLL = Registry.ClassesRoot.OpenSubKey(@"CLSID\{803135C2-106A-4a6a-AAFC-6F6E35026B5F}");

				if (rkCoRProfileDLL == null) {
					string stDiagnosisToolEngineDLLPath = Path.Combine(Application.StartupPath, "DiagnosisToolEngine.dll");

					Process regsvrProcess = Process.Start("regsvr32", "\"" + stDiagnosisToolEngineDLLPath + "\"");
					// Waiting lets the following lookup see the outcome of the registration.
					regsvrProcess.WaitForExit();
				}

				// check
				rkCoRProfileDLL = Registry.ClassesRoot.OpenSubKey(@"CLSID\{803135C2-106A-4a6a-AAFC-6F6E35026B5F}");

				// regsvr32's exit code is never read; only the key's presence decides whether
				// startup continues.
				if (rkCoRProfileDLL == null) {
					MessageBox.Show("DiagnosisToolEngine.dll could not be registered correctly.", "Setup Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			catch (Exception exc) {
				MessageBox.Show(exc.Message, "Setup Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			#endregion

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
