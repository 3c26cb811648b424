/*
 * Runs a chosen executable under a CLR profiler and gathers what that profiler sends back into a
 * Logfile. The form listens on a TCP socket, passes the socket's address and port to the child
 * through environment variables, then accepts one connection and appends each received chunk to
 * the log. While the child runs, a timer can also add performance-counter snapshots to the log. A
 * three-value State drives which controls are enabled. Callbacks from sockets and process events
 * are marshalled onto the UI thread before they touch the form.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DiagnosisToolLauncher
{
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used by the Quit button to raise the child's main window before asking it to close.
		/// </summary>
		[DllImport("user32")]
		private static extern bool BringWindowToTop(IntPtr hWnd);

		/// <summary>
		/// Current launch phase; change it only through SetState so the controls and the timer stay
		/// in step.
		/// </summary>
		private State _state;
		private Process _process;

		private Logfile _logfile;
		/// <summary>
		/// Maps a viewer process id to the temporary text file it opened, so the file can be
		/// deleted when that viewer exits.
		/// </summary>
		Dictionary<int, string> _tempFiles = new Dictionary<int, string>();

		/// <summary>
		/// Listening socket, bound once in the constructor and reused for every run; the child
		/// learns its endpoint from environment variables.
		/// </summary>
		private Socket _socket;
		private PerformanceCounter[] _perfCounters;
		/// <summary>
		/// Format strings parallel to _perfCounters by index; both arrays must keep the same length
		/// and order.
		/// </summary>
		private string[] _perfCounterFormat;
		/// <summary>
		/// Makes sure the "not available" note is written into the log at most once for the form's
		/// lifetime.
		/// </summary>
		private bool _bPerfCountersMissingLogged;

		/// <summary>
		/// Carries the accepted client socket and its receive buffer through each
		/// BeginReceive/EndReceive round trip.
		/// </summary>
		private class SocketState
		{
			internal readonly Socket ClientSocket;
			internal readonly byte[] Buffer;

			internal SocketState(Socket clientSocket, byte[] buffer)
			{
				ClientSocket = clientSocket;
				Buffer = buffer;
			}
		}

		private System.Windows.Forms.GroupBox _startupSettingsGroupBox;
		private System.Windows.Forms.TextBox _commandLineArgumentsTextBox;
		private System.Windows.Forms.TextBox _executablePathTextBox;
		private System.Windows.Forms.Button _executablePathButton;
		private System.Windows.Forms.GroupBox _logfileContentGroupBox;
		private System.Windows.Forms.CheckBox _memoryInformationCheckBox;
		private System.Windows.Forms.CheckBox _exceptionsCheckBox;
		private System.Windows.Forms.NumericUpDown _timeNumericUpDown;
		private System.Windows.Forms.Button _resetToDefaultsButton;
		private System.Windows.Forms.GroupBox _currentStatusGroupBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox _logfileSizeTextBox;
		private System.Windows.Forms.TextBox _statusTextBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button _closeButton;
		private System.Windows.Forms.Button _runButton;
		private System.Windows.Forms.Button _quitButton;
		private System.Windows.Forms.Button _killButton;
		private System.Windows.Forms.OpenFileDialog _executablePathFileDialog;
		private System.Windows.Forms.SaveFileDialog _saveLogFileDialog;
		private System.Windows.Forms.Button _saveButton;
		private System.Windows.Forms.Button _viewButton;
		private System.Windows.Forms.Timer _perfCounterTimer;
		private System.Windows.Forms.Button _addMarkerButton;
		private System.ComponentModel.IContainer components;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			try
			{
				// Tries each local address in turn and stops at the first one where bind and
				// listen both succeed. Port 0 lets the OS choose a free port. If every address
				// fails, the last error is rethrown.
				IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
				Exception lastException = null;
				for (int i = 0; i < host.AddressList.Length; ++i)
				{
					try
					{
						// Cleared on each attempt so that only a failure on the final address is
						// still set after the loop.
						lastException = null;
						IPAddress ipAddress = host.AddressList[i];
						IPEndPoint localEndPoint = new IPEndPoint(ipAddress, 0);

						_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
						_socket.Bind(localEndPoint);
						_socket.Listen(100);
						break;
					}
					catch (Exception x)
					{
						lastException = x;
					}
				}
				if (lastException != null)
					throw lastException;

				try
				{
					// If any counter category is missing, both arrays become empty. The timer then
					// writes a single "not available" note instead of values.
					_perfCounters = new PerformanceCounter[]
					{
						new PerformanceCounter("Process", "% Processor Time"),
						new PerformanceCounter("Process", "Working Set"),
						new PerformanceCounter("Process", "Page File Bytes"),
						new PerformanceCounter("Process", "Thread Count"),
						new PerformanceCounter(".NET CLR Memory", "Gen 0 heap size"),
						new PerformanceCounter(".NET CLR Memory", "Gen 1 heap size"),
						new PerformanceCounter(".NET CLR Memory", "Gen 2 heap size"),
						new PerformanceCounter(".NET CLR Memory", "Large Object Heap size"),
					};
					_perfCounterFormat = new string[]
					{
						"{0:0} %",
						"{0:0} Bytes",
						"{0:0} Bytes",
						"{0:0}",
						"{0:0} Bytes",
						"{0:0} Bytes",
						"{0:0} Bytes",
						"{0:0} Bytes"
					};
				}
				catch
				{
					_perfCounterFormat = new string[0];
					_perfCounters = new PerformanceCounter[0];
				}
			}
			catch (Exception x)
			{
				// Without a listening socket the launcher cannot work, so the process exits with
				// code 1.
				MessageBox.Show(x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				System.Environment.Exit(1);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			CenterToScreen();
			try
			{
				// Restores the last saved startup settings. If reading fails, or the saved time is
				// outside the control's range, the defaults are applied instead.
				_executablePathTextBox.Text = Properties.Settings.Default.ExecutablePath;
				_commandLineArgumentsTextBox.Text = Properties.Settings.Default.CommandLineArguments;
				_exceptionsCheckBox.Checked = Properties.Settings.Default.Exceptions;
				_memoryInformationCheckBox.Checked = Properties.Settings.Default.MemoryInformation;
				_timeNumericUpDown.Value = Properties.Settings.Default.DiscardTime;
			}
			catch
			{
				// Resets only the checkboxes and the time; the path and argument boxes keep
				// whatever was already loaded.
				_resetToDefaultsButton_Click(this, EventArgs.Empty);
			}
			UpdateControlStates();
		}

		/// <summary>
		/// Does nothing when the state is unchanged. Otherwise it refreshes the controls and runs
		/// the timer only while Running with memory information checked. The designer sets the
		/// timer to tick every 5000 ms.
		/// </summary>
		private void SetState(State state)
		{
			if (state != _state)
			{
				_state = state;

				UpdateControlStates();
				_perfCounterTimer.Enabled = (_state == State.Running) && _memoryInformationCheckBox.Checked;
			}
		}

		/// <summary>
		/// Keeps the settings groups and Run usable only when nothing is running. Close is disabled
		/// during a run, and OnFormClosing relies on that. The log size and the View/Save buttons
		/// reflect whether a log exists in any state.
		/// </summary>
		private void UpdateControlStates()
		{
			switch(_state)
			{
				case State.NotRunning:
					_startupSettingsGroupBox.Enabled = true;
					_logfileContentGroupBox.Enabled = true;
					_statusTextBox.Text = "Not running";
					_runButton.Enabled = true;
					_addMarkerButton.Enabled = false;
					_quitButton.Enabled = false;
					_killButton.Enabled = false;
					_closeButton.Enabled = true;
					break;
				case State.WaitingForConnection:
					_startupSettingsGroupBox.Enabled = false;
					_logfileContentGroupBox.Enabled = false;
					_statusTextBox.Text = "Waiting for connection";
					_runButton.Enabled = false;
					_addMarkerButton.Enabled = false;
					_quitButton.Enabled = true;
					_killButton.Enabled = true;
					_closeButton.Enabled = false;
					break;
				case State.Running:
					_startupSettingsGroupBox.Enabled = false;
					_logfileContentGroupBox.Enabled = false;
					_statusTextBox.Text = "Running";
					_runButton.Enabled = false;
					_addMarkerButton.Enabled = true;
					_quitButton.Enabled = true;
					_killButton.Enabled = true;
					_closeButton.Enabled = false;
					break;
			}
			_logfileSizeTextBox.Text = (_logfile != null) ? string.Format("{0} KB", _logfile.Size / 1024) : "n.a.";
			_viewButton.Enabled = (_logfile != null);
			_saveButton.Enabled = (_logfile != null);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing (e);
			// Closing is refused while a child is waiting or running, because Close is disabled
			// then. This also covers the title-bar button and Esc, since Close is the form's
			// CancelButton.
			if (!_closeButton.Enabled)
			{
				e.Cancel = true;
			}
		}

		private void _executablePathButton_Click(object sender, System.EventArgs e)
		{
			_executablePathFileDialog.FileName = _executablePathTextBox.Text;
			if (_executablePathFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				_executablePathTextBox.Text = _executablePathFileDialog.FileName;
			}
		}

		private void _resetToDefaultsButton_Click(object sender, System.EventArgs e)
		{
			_exceptionsCheckBox.Checked = true;
			_memoryInformationCheckBox.Checked = true;
			_timeNumericUpDown.Value = 10;
		}

		private void _runButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A new Logfile replaces the previous one, so an unsaved earlier log is dropped.
				// Its argument comes from the time control.
				_logfile = new Logfile((int)_timeNumericUpDown.Value);

				ProcessStartInfo startInfo = new ProcessStartInfo(_executablePathTextBox.Text, _commandLineArgumentsTextBox.Text);
				// These are the CLR profiling variables. COR_PROFILER names the profiler to load
				// by its CLSID, and the compatibility setting lets a V2-style profiler load under
				// a V4 runtime.
				startInfo.EnvironmentVariables["COR_ENABLE_PROFILING"] = "1";
				startInfo.EnvironmentVariables["COR_PROFILER"] = "{803135C2-106A-4a6a-AAFC-6F6E35026B5F}";
				startInfo.EnvironmentVariables["COMPLUS_ProfAPI_ProfilerCompatibilitySetting"] = "EnableV2Profiler";
				startInfo.EnvironmentVariables["DiagnosisTool_Host"] = ((IPEndPoint)_socket.LocalEndPoint).Address.ToString();
				startInfo.EnvironmentVariables["DiagnosisTool_Port"] = ((IPEndPoint)_socket.LocalEndPoint).Port.ToString();
				startInfo.EnvironmentVariables["DiagnosisTool_Exceptions"] = _exceptionsCheckBox.Checked ? "1" : "0";
				startInfo.EnvironmentVariables["DiagnosisTool_MemoryInformation"] = _memoryInformationCheckBox.Checked ? "1" : "0";
				// Must be false, or the EnvironmentVariables set above would not be passed to the
				// child.
				startInfo.UseShellExecute = false;

				_process = new Process();
				_process.StartInfo = startInfo;
				_process.EnableRaisingEvents = true;
				// Exited is raised on a pool thread, so OnProcessExited marshals itself back to
				// the UI thread.
				_process.Exited += new System.EventHandler(this.OnProcessExited);
				_process.Start();

				SetState(State.WaitingForConnection);

				// Only one connection is accepted per run. A connect that arrives before this call
				// waits in the listen backlog.
				_socket.BeginAccept(AcceptCallback, null);
				foreach (PerformanceCounter counter in _perfCounters)
				{
					// Set after Start because ProcessName needs a running process. This ties every
					// counter to that process's instance.
					counter.InstanceName = _process.ProcessName;
				}
			}
			catch (Exception x)
			{
				MessageBox.Show(x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				SetState(State.NotRunning);
			}
		}

		private void AcceptCallback(System.IAsyncResult ar)
		{
			if (InvokeRequired)
			{
				// Invoke re-enters this method on the UI thread with the same result, so the else
				// branch always runs there.
				Invoke(new System.AsyncCallback(this.AcceptCallback), new object[] { ar });
			}
			else
			{
				// The 8192-byte buffer is reused for every receive on this connection.
				SocketState socketState = new SocketState(_socket.EndAccept(ar), new byte[8192]);
				socketState.ClientSocket.BeginReceive(socketState.Buffer, 0, socketState.Buffer.Length, SocketFlags.None, ReceiveCallback, socketState);

				SetState(State.Running);
			}
		}

		private void ReceiveCallback(System.IAsyncResult ar)
		{
			if (InvokeRequired)
			{
				Invoke(new System.AsyncCallback(this.ReceiveCallback), new object[] { ar });
			}
			else
			{
				try
				{
					SocketState socketState = (SocketState)ar.AsyncState;
					int bytesReceived = socketState.ClientSocket.EndReceive(ar);
					// Zero bytes means the peer has shut down. No further receive is posted, so
					// data collection ends for this run.
					if (bytesReceived > 0)
					{
						// Copies out only the received bytes, because the shared buffer is
						// overwritten by the next receive.
						byte[] data = new byte[bytesReceived];
						Array.Copy(socketState.Buffer, data, bytesReceived);
						_logfile.AddProfilerData(data);
						UpdateControlStates();
						socketState.ClientSocket.BeginReceive(socketState.Buffer, 0, socketState.Buffer.Length, SocketFlags.None, ReceiveCallback, socketState);
					}
				}
				catch (Exception x)
				{
					MessageBox.Show(x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void OnProcessExited(object sender, System.EventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new System.EventHandler(this.OnProcessExited), new object[] { sender, e });
			}
			else
			{
				// Returning to NotRunning first re-enables Close and stops the timer before the
				// save prompt appears.
				SetState(State.NotRunning);
				if (MessageBox.Show(this, "The process has now exited. Do you want to save the collected log information?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					_saveButton_Click(this, EventArgs.Empty);
				}
			}
		}

		private void _killButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (_process != null)
				{
					// Terminates the child immediately. Quit instead asks it to close its main
					// window.
					_process.Kill();
				}
			}
			catch (Exception x)
			{
				MessageBox.Show(x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void _closeButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Errors while saving settings are ignored so that Close always happens.
				Properties.Settings.Default.ExecutablePath = _executablePathTextBox.Text;
				Properties.Settings.Default.CommandLineArguments = _commandLineArgumentsTextBox.Text;
				Properties.Settings.Default.Exceptions = _exceptionsCheckBox.Checked;
				Properties.Settings.Default.MemoryInformation = _memoryInformationCheckBox.Checked;
				Properties.Settings.Default.DiscardTime = _timeNumericUpDown.Value;

				Properties.Settings.Default.Save();
			}
			catch
			{
			}
			Close();
		}

		private void _quitButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				BringWindowToTop(_process.MainWindowHandle);
				// Sends a close message to the main window and lets the application decide whether
				// to exit.
				_process.CloseMainWindow();
			}
			catch (Exception x)
			{
				MessageBox.Show(x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void _viewButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// GetTempFileName creates an empty file. It is renamed to .txt so that starting it
				// opens the system's associated text viewer.
				string tempName = Path.GetTempFileName();
				string tempNameRenamed = Path.ChangeExtension(tempName, ".txt");
				File.Move(tempName, tempNameRenamed);
				_logfile.SaveToDisk(tempNameRenamed);

				Process process = new Process();
				process.StartInfo = new ProcessStartInfo(tempNameRenamed);
				process.EnableRaisingEvents = true;
				process.Exited += new System.EventHandler(this.OnViewerProcessExited);
				process.Start();
				// Recorded only after Start succeeds, keyed by the viewer's process id for
				// OnViewerProcessExited.
				_tempFiles[process.Id] = tempNameRenamed;
			}
			catch (Exception x)
			{
				MessageBox.Show(x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void OnViewerProcessExited(object sender, System.EventArgs e)
		{
			string fileName;
			_tempFiles.TryGetValue(((Process)sender).Id, out fileName);
			if (fileName != null)
			{
				// Tries to delete the file up to 10 times, waiting 100 ms after each failure. This
				// covers a viewer that still holds the file for a moment, so the wait lasts about
				// one second at most.
				for (int i = 0; i < 10; ++i)
				{
					if (!File.Exists(fileName))
					{
						break;
					}
					try
					{
						File.Delete(fileName);
					}
					catch
					{
						System.Threading.Thread.Sleep(100);
					}
				}
			}
		}

		private void _saveButton_Click(object sender, System.EventArgs e)
		{
			// The general date pattern contains characters such as slashes and colons that are
			// invalid in file names. They are replaced with '-' to build the suggested name.
			string fileName = System.DateTime.Now.ToString("G") + ".dtlog";
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				fileName = fileName.Replace(c, '-');
			}
			_saveLogFileDialog.FileName = fileName;
			// Shows the dialog again after each failed write. The loop ends on a successful save
			// or when the user cancels.
			while (_saveLogFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					_logfile.SaveToDisk(_saveLogFileDialog.FileName);
				}
				catch (Exception x)
				{
					MessageBox.Show(x.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					continue;
				}
				break;
			}
		}

		private void _perfCounterTimer_Tick(object sender, System.EventArgs e)
		{
			bool bPerfLog = false;
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("--------------------------------------------------------------------------------");
			// Each tick adds one block: a separator line, the time, then one "name = value" line
			// per counter.
			sb.AppendLine(string.Format("Timestamp = {0}", DateTime.Now.ToShortTimeString()));
			if (_perfCounters.Length > 0)
			{
				for (int i = 0; i < _perfCounters.Length; ++i)
				{
					try
					{
						PerformanceCounter counter = _perfCounters[i];
						// Index i pairs each counter with its format string. A counter that throws
						// is skipped on its own, so the other counters still appear.
						string value = string.Format(_perfCounterFormat[i], counter.NextValue());
						string perfCounterEntry = string.Format("{0} = {1}", counter.CounterName, value);
						sb.AppendLine(perfCounterEntry);
					}
					catch
					{
					}
				}
				bPerfLog = true;
			}
			else if(!_bPerfCountersMissingLogged)
			{
				_bPerfCountersMissingLogged = true;
				sb.AppendLine("Performance Counters not available");
				bPerfLog = true;
			}

			// When counters are missing and the note has already been written, the tick adds
			// nothing to the log and only refreshes the size display.
			if (bPerfLog)
				_logfile.AddPerfCounterData(sb.ToString());
			UpdateControlStates();
		}

		private void _addMarkerButton_Click(object sender, System.EventArgs e)
		{
			AddMarkerDialog dlg = new AddMarkerDialog();
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// The marker text is added only when the dialog is confirmed with OK.
				_logfile.AddMarker(dlg.MarkerText);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// Disposes the designer-created components, including the timer.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label label1;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this._startupSettingsGroupBox = new System.Windows.Forms.GroupBox();
			this._executablePathButton = new System.Windows.Forms.Button();
			this._commandLineArgumentsTextBox = new System.Windows.Forms.TextBox();
			this._executablePathTextBox = new System.Windows.Forms.TextBox();
			this._logfileContentGroupBox = new System.Windows.Forms.GroupBox();
			this._resetToDefaultsButton = new System.Windows.Forms.Button();
			this._timeNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this._memoryInformationCheckBox = new System.Windows.Forms.CheckBox();
			this._exceptionsCheckBox = new System.Windows.Forms.CheckBox();
			this._currentStatusGroupBox = new System.Windows.Forms.GroupBox();
			this._saveButton = new System.Windows.Forms.Button();
			this._viewButton = new System.Windows.Forms.Button();
			this._logfileSizeTextBox = new System.Windows.Forms.TextBox();
			this._statusTextBox = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this._closeButton = new System.Windows.Forms.Button();
			this._runButton = new System.Windows.Forms.Button();
			this._quitButton = new System.Windows.Forms.Button();
			this._killButton = new System.Windows.Forms.Button();
			this._executablePathFileDialog = new System.Windows.Forms.OpenFileDialog();
			this._saveLogFileDialog = new System.Windows.Forms.SaveFileDialog();
			this._perfCounterTimer = new System.Windows.Forms.Timer(this.components);
			this._addMarkerButton = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
			this._startupSettingsGroupBox.SuspendLayout();
			this._logfileContentGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._timeNumericUpDown)).BeginInit();
			this._currentStatusGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// _startupSettingsGroupBox
			// 
			this._startupSettingsGroupBox.Controls.Add(this._executablePathButton);
			this._startupSettingsGroupBox.Controls.Add(label2);
			this._startupSettingsGroupBox.Controls.Add(label1);
			this._startupSettingsGroupBox.Controls.Add(this._commandLineArgumentsTextBox);
			this._startupSettingsGroupBox.Controls.Add(this._executablePathTextBox);
			resources.ApplyResources(this._startupSettingsGroupBox, "_startupSettingsGroupBox");
			this._startupSettingsGroupBox.Name = "_startupSettingsGroupBox";
			this._startupSettingsGroupBox.TabStop = false;
			// 
			// _executablePathButton
			// 
			resources.ApplyResources(this._executablePathButton, "_executablePathButton");
			this._executablePathButton.Name = "_executablePathButton";
			this._executablePathButton.UseVisualStyleBackColor = true;
			this._executablePathButton.Click += new System.EventHandler(this._executablePathButton_Click);
			// 
			// _commandLineArgumentsTextBox
			// 
			resources.ApplyResources(this._commandLineArgumentsTextBox, "_commandLineArgumentsTextBox");
			this._commandLineArgumentsTextBox.Name = "_commandLineArgumentsTextBox";
			// 
			// _executablePathTextBox
			// 
			resources.ApplyResources(this._executablePathTextBox, "_executablePathTextBox");
			this._executablePathTextBox.Name = "_executablePathTextBox";
			// 
			// _logfileContentGroupBox
			// 
			this._logfileContentGroupBox.Controls.Add(this._resetToDefaultsButton);
			this._logfileContentGroupBox.Controls.Add(label4);
			this._logfileContentGroupBox.Controls.Add(label3);
			this._logfileContentGroupBox.Controls.Add(this._timeNumericUpDown);
			this._logfileContentGroupBox.Controls.Add(this._memoryInformationCheckBox);
			this._logfileContentGroupBox.Controls.Add(this._exceptionsCheckBox);
			resources.ApplyResources(this._logfileContentGroupBox, "_logfileContentGroupBox");
			this._logfileContentGroupBox.Name = "_logfileContentGroupBox";
			this._logfileContentGroupBox.TabStop = false;
			// 
			// _resetToDefaultsButton
			// 
			resources.ApplyResources(this._resetToDefaultsButton, "_resetToDefaultsButton");
			this._resetToDefaultsButton.Name = "_resetToDefaultsButton";
			this._resetToDefaultsButton.UseVisualStyleBackColor = true;
			this._resetToDefaultsButton.Click += new System.EventHandler(this._resetToDefaultsButton_Click);
			// 
			// _timeNumericUpDown
			// 
			resources.ApplyResources(this._timeNumericUpDown, "_timeNumericUpDown");
			this._timeNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this._timeNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this._timeNumericUpDown.Name = "_timeNumericUpDown";
			this._timeNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// _memoryInformationCheckBox
			// 
			resources.ApplyResources(this._memoryInformationCheckBox, "_memoryInformationCheckBox");
			this._memoryInformationCheckBox.Checked = true;
			this._memoryInformationCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this._memoryInformationCheckBox.Name = "_memoryInformationCheckBox";
			this._memoryInformationCheckBox.UseVisualStyleBackColor = true;
			// 
			// _exceptionsCheckBox
			// 
			resources.ApplyResources(this._exceptionsCheckBox, "_exceptionsCheckBox");
			this._exceptionsCheckBox.Checked = true;
			this._exceptionsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this._exceptionsCheckBox.Name = "_exceptionsCheckBox";
			this._exceptionsCheckBox.UseVisualStyleBackColor = true;
			// 
			// _currentStatusGroupBox
			// 
			this._currentStatusGroupBox.Controls.Add(this._saveButton);
			this._currentStatusGroupBox.Controls.Add(this._viewButton);
			this._currentStatusGroupBox.Controls.Add(this._logfileSizeTextBox);
			this._currentStatusGroupBox.Controls.Add(this._statusTextBox);
			this._currentStatusGroupBox.Controls.Add(this.label6);
			this._currentStatusGroupBox.Controls.Add(this.label5);
			resources.ApplyResources(this._currentStatusGroupBox, "_currentStatusGroupBox");
			this._currentStatusGroupBox.Name = "_currentStatusGroupBox";
			this._currentStatusGroupBox.TabStop = false;
			// 
			// _saveButton
			// 
			resources.ApplyResources(this._saveButton, "_saveButton");
			this._saveButton.Name = "_saveButton";
			this._saveButton.UseVisualStyleBackColor = true;
			this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
			// 
			// _viewButton
			// 
			resources.ApplyResources(this._viewButton, "_viewButton");
			this._viewButton.Name = "_viewButton";
			this._viewButton.UseVisualStyleBackColor = true;
			this._viewButton.Click += new System.EventHandler(this._viewButton_Click);
			// 
			// _logfileSizeTextBox
			// 
			resources.ApplyResources(this._logfileSizeTextBox, "_logfileSizeTextBox");
			this._logfileSizeTextBox.Name = "_logfileSizeTextBox";
			this._logfileSizeTextBox.ReadOnly = true;
			// 
			// _statusTextBox
			// 
			resources.ApplyResources(this._statusTextBox, "_statusTextBox");
			this._statusTextBox.Name = "_statusTextBox";
			this._statusTextBox.ReadOnly = true;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// _closeButton
			// 
			this._closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this._closeButton, "_closeButton");
			this._closeButton.Name = "_closeButton";
			this._closeButton.UseVisualStyleBackColor = true;
			this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
			// 
			// _runButton
			// 
			resources.ApplyResources(this._runButton, "_runButton");
			this._runButton.Name = "_runButton";
			this._runButton.UseVisualStyleBackColor = true;
			this._runButton.Click += new System.EventHandler(this._runButton_Click);
			// 
			// _quitButton
			// 
			resources.ApplyResources(this._quitButton, "_quitButton");
			this._quitButton.Name = "_quitButton";
			this._quitButton.UseVisualStyleBackColor = true;
			this._quitButton.Click += new System.EventHandler(this._quitButton_Click);
			// 
			// _killButton
			// 
			resources.ApplyResources(this._killButton, "_killButton");
			this._killButton.Name = "_killButton";
			this._killButton.UseVisualStyleBackColor = true;
			this._killButton.Click += new System.EventHandler(this._killButton_Click);
			// 
			// _executablePathFileDialog
			// 
			this._executablePathFileDialog.DefaultExt = "exe";
			resources.ApplyResources(this._executablePathFileDialog, "_executablePathFileDialog");
			// 
			// _saveLogFileDialog
			// 
			this._saveLogFileDialog.DefaultExt = "dtlog";
			resources.ApplyResources(this._saveLogFileDialog, "_saveLogFileDialog");
			// 
			// _perfCounterTimer
			// 
			this._perfCounterTimer.Interval = 5000;
			this._perfCounterTimer.Tick += new System.EventHandler(this._perfCounterTimer_Tick);
			// 
			// _addMarkerButton
			// 
			resources.ApplyResources(this._addMarkerButton, "_addMarkerButton");
			this._addMarkerButton.Name = "_addMarkerButton";
			this._addMarkerButton.UseVisualStyleBackColor = true;
			this._addMarkerButton.Click += new System.EventHandler(this._addMarkerButton_Click);
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._closeButton;
			this.Controls.Add(this._addMarkerButton);
			this.Controls.Add(this._killButton);
			this.Controls.Add(this._quitButton);
			this.Controls.Add(this._runButton);
			this.Controls.Add(this._closeButton);
			this.Controls.Add(this._currentStatusGroupBox);
			this.Controls.Add(this._logfileContentGroupBox);
			this.Controls.Add(this._startupSettingsGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this._startupSettingsGroupBox.ResumeLayout(false);
			this._startupSettingsGroupBox.PerformLayout();
			this._logfileContentGroupBox.ResumeLayout(false);
			this._logfileContentGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._timeNumericUpDown)).EndInit();
			this._currentStatusGroupBox.ResumeLayout(false);
			this._currentStatusGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
