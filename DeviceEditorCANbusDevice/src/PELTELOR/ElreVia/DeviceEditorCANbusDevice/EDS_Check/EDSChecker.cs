using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EDS_Check
{
	/// <summary>
	/// Runs the external EDS check tool and collects its messages.
	/// </summary>
	internal class EDSChecker
	{
		#region member
		//stores the messages of the checker
		List<EDSCheckMessage> _lEDSMessages = new List< EDSCheckMessage >();
		private Guid _DeviceGuid;

		#endregion

		#region methods

		/// <summary>
		/// Checks the given EDS file.
		/// </summary>
		/// <param name="EDSPath">path of the EDS file</param>
		/// <param name="DeviceGuid">the device the messages are associated with</param>
		/// <param name="cb">progress callback, may be null</param>
		/// <returns>true if the check tool did not finish with exit code 0</returns>
		public bool CheckEDS( string EDSPath, Guid DeviceGuid, IProgressCallback2 cb )
		{
			// Kept for the "No errors!" message in ShowErrors.
			_DeviceGuid = DeviceGuid;

			if( cb != null )
			{
				cb.NextTask( "Preparing...", -1, string.Empty );
			}

			// Stays -1 when starting or reading the tool throws, so any failure returns true, just
			// like a failed check.
			int iExitCode = -1;
			try
			{
				string CANopenEDSToolsPath = Path.Combine(ComponentManager.Singleton.RootFolder, "CANopenEDSTools");
				string strExeFile = Path.Combine(CANopenEDSToolsPath, "CANchkEDS.exe");
				// Both paths are quoted, so they may contain spaces.
				string strArgs = "-a \"" + CANopenEDSToolsPath + "\" -e \"" + EDSPath +"\"";
				// Reset per run so that ShowErrors shows only this check's results.
				_lEDSMessages = new List<EDSCheckMessage>();

				ProcessStartInfo psInfo = new ProcessStartInfo();
				psInfo.Arguments = strArgs;
				psInfo.FileName = strExeFile;
				psInfo.WindowStyle = ProcessWindowStyle.Hidden;
				psInfo.CreateNoWindow = true;
				psInfo.RedirectStandardOutput = true; // needed for being able to read from output
				psInfo.UseShellExecute = false; // needed to be able to redirect standard output to a stream					
				psInfo.RedirectStandardError = true;
				psInfo.ErrorDialog = true;
				// In batch mode (canopen eds check) there is no main window, and with no view open no view, to own the error dialog.
				psInfo.ErrorDialogParentHandle = APEnvironment.Engine.Frame?.ActiveView?.Control.Handle ?? IntPtr.Zero;

				using( Process exp = new Process() )
				{
					int iErrors = 0;
					int iWarnings = 0;
					bool bProgressVisible = false;

					exp.StartInfo = psInfo;
					exp.Start();

					using (StreamReader outputReader = exp.StandardOutput) 
					{
						while( ( !outputReader.EndOfStream ) )
						{
							EDSCheckMessage edsmsg = ParseStandardOutput(outputReader.ReadLine(), DeviceGuid);

							// The progress text switches on the first output line, whether or not
							// that line is a message.
							if( !bProgressVisible )
							{
								if( cb != null )
								{
									cb.NextTask( @"Checking Object Dictionary... ", -1, string.Empty );
								}
								bProgressVisible = true;
							}

							if( edsmsg != null )
							{
								_lEDSMessages.Add( edsmsg );

								if( edsmsg.Severity == Severity.Warning )
								{
									iWarnings++;
								}
								else if( edsmsg.Severity == Severity.Error )
								{
									iErrors++;
								}
							}
							if( cb != null )
							{
								// Counts are refreshed on every line. Lines that are not messages
								// leave them unchanged.
								cb.TaskProgress( iWarnings.ToString() + " Warnings, " + iErrors.ToString() +" Errors" );
							}
							if( cb != null && cb.Aborting )
							{
								// Stops the tool and appends a note, so an aborted run is never
								// reported as "No errors!".
								exp.Kill();
								// Project handle -1 and an empty GUID keep the note unbound to any
								// device.
								_lEDSMessages.Add( new EDSCheckMessage( Severity.Warning, -1, Guid.Empty, "Check aborted by user. List incomplete." ) );
								break;
							}
						}
					}
					using (StreamReader standError = exp.StandardError) 
					{
						// Error output is drained and discarded. Only standard output carries
						// check results.
						standError.ReadToEnd();
					}
					// Called after both streams are consumed, so that ExitCode can be read.
					exp.WaitForExit();
					iExitCode = exp.ExitCode;
				}
			}
			catch
			{
			}

			return (iExitCode != 0);
		}

		/// <summary>
		/// Shows the collected messages in the message view.
		/// </summary>
		public void ShowErrors()
		{
			// Earlier results of this category are cleared first, so repeated checks do not
			// accumulate.
			APEnvironment.MessageStorage.ClearMessages( EDSErrorCategory.Instance);
			
			if( _lEDSMessages.Count > 0 )
			{
				foreach( EDSCheckMessage msg in _lEDSMessages )
				{
					APEnvironment.MessageStorage.AddMessage( EDSErrorCategory.Instance, msg );
				}
			}
			else
			{
				APEnvironment.MessageStorage.AddMessage( EDSErrorCategory.Instance,
				                                         new EDSCheckMessage( Severity.Information, APEnvironment.Engine.Projects.PrimaryProject.Handle, _DeviceGuid, "No errors!" ) );
			}
		}

		#endregion methods

		#region private methods

		private EDSCheckMessage ParseStandardOutput(string stLine, Guid DeviceGuid)
		{
			// CANopenEDSTools exe sends the check results to StandardOutput.

			EDSCheckMessage msg = null;
			// A message line has three colon-separated prefixes. "a: b: error: text" gives
			// severity "error" and text "text". Lines of two characters or fewer, lines with fewer
			// colons, and lines with another severity word return null and are skipped.
			if( ( stLine != null ) && ( stLine.Length > 2 ) )
			{
				int iIndex = stLine.IndexOf(':');
				if( iIndex > 0 )
				{
					string st = stLine.Substring( iIndex + 1 ).Trim();
					
					iIndex = st.IndexOf(':');
					if( iIndex > 0 )
					{
						st = st.Substring( iIndex + 1 ).Trim();
						iIndex = st.IndexOf(':');

						if( iIndex > 0 )
						{
							string stSeverity = st.Substring( 0, iIndex ).Trim();
							string stText = st.Substring( iIndex + 1 ).Trim();

							if( stSeverity.Contains( "error" ) )
							{
								msg = new EDSCheckMessage( Severity.Error , APEnvironment.Engine.Projects.PrimaryProject.Handle, DeviceGuid, stText );
							}
							else if( stSeverity.Contains( "warning" ) )
							{
								msg = new EDSCheckMessage( Severity.Warning , APEnvironment.Engine.Projects.PrimaryProject.Handle, DeviceGuid, stText );
							}
						}
					}
				}
			}
			return msg;
		}

		#endregion
	}
}
