/*
 * Runs a download session against a device over an already-open TCP connection: Start saves the
 * chosen folder, then on a worker thread starts an asynchronous read loop and sends "start". Each
 * received chunk is logged and parsed; an |INFO| message updates the status label, and a |FILE|
 * request runs the configured wget executable to fetch that folder and replies to the device. A
 * keep-alive timer sends "Alive?" whenever nothing has been written for 50 seconds. Any send or
 * read failure logs the exception, closes the client and returns to a new Connection form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication2;

namespace DataLoggerPMX
{
    public class Configure_Storage : Form
    {
        const string CMD_INFO = "|INFO|";
        const string CMD_FILE = "|FILE|";

        /// <summary>
        /// Taken from Connection.client in the constructor, so that client must already be
        /// connected before this form is built.
        /// </summary>
        NetworkStream stream;
        string ipAddress;
        Thread Communication;
        System.Timers.Timer keepAlive;
        /// <summary>
        /// Each completed read decodes at most these 100 bytes as one message, so a longer message
        /// arrives in several pieces.
        /// </summary>
        byte[] rcvd = new byte[100];
        bool active = false;
        /// <summary>
        /// Guarded by readLock; true while a BeginRead is outstanding, so there is never more than
        /// one read posted on the stream.
        /// </summary>
        bool reading = false;
        readonly object readLock = new object();
        private string wGetStr;

        private System.Windows.Forms.TextBox destination;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button Start;
        private System.Windows.Forms.Button Stop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label statuslabel;
        private System.ComponentModel.IContainer components = null;

        public Configure_Storage(string ipAddress, string wget)
        {
            InitializeComponent();
            destination.Text = SettingFile.storagePath;
            this.wGetStr = wget;
            this.ipAddress = ipAddress;
            this.stream = Connection.client.GetStream();

            startkeepAliveTimer();
        }
        private void startkeepAliveTimer()
        {
            keepAlive = new System.Timers.Timer();
            keepAlive.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            // 50000 ms; every successful sendMessage restarts the timer, so "Alive?" is sent only
            // after 50 s without any outgoing message.
            keepAlive.Interval = 50000;
            keepAlive.Enabled = true;
        }
        private void OnTimedEvent(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Raised on a thread-pool thread by System.Timers.Timer, so the send can run alongside
            // the read callback.
            sendMessage("Alive?" + Environment.NewLine);

        }
        private void sendMessage(string message)
        {
            try
            {
                var command = Encoding.ASCII.GetBytes(message);
                stream.Write(command, 0, command.Length);
                // Stop then Start restarts the keep-alive countdown from zero.
                keepAlive.Stop();
                keepAlive.Start();
            }
            catch (Exception e)
            {
                // Invoke marshals the log write to the UI thread.
                this.Invoke(new Action(() => writeLog(e.ToString())));
                userformchange();
            }
        }

        public void userformchange()
        {
            Connection.client.Close();
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => this.Hide()));
                this.Invoke(new Action(() => new Connection().Show()));
            }
            else
            {
                new Connection().Show();
                this.Dispose();
                this.Hide();
            }
            keepAlive.Enabled = false;
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // The session starts only if the folder exists; the path is then saved to the settings
            // file before any transfer.
            if (System.IO.Directory.Exists(destination.Text))
            {
                SettingFile.storagePath = destination.Text;
                SettingFile.writeFile();

                active = true;
                // Runs on a separate thread so the UI stays responsive; the Invoke calls in
                // beginCommunication return to the UI thread.
                Communication = new Thread(beginCommunication);
                Communication.Start();
                statuslabel.Text = "Download Active";
                Start.Enabled = false;
                Stop.Enabled = true;
                destination.Enabled = false;
            }
            else
            {
                MessageBox.Show("The directory is not valid");
            }
        }
        public void updateLabel(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => statuslabel.Text = message));
            }
        }
        public void beginCommunication()
        {
            try
            {

                object o = new object();
                // received() posts the next read itself while active, so this one call starts the
                // read loop.
                // A read still pending from an earlier session keeps serving the loop.
                lock (readLock)
                {
                    if (!reading)
                    {
                        reading = true;
                        stream.BeginRead(rcvd, 0, rcvd.Length, new AsyncCallback(received), o);
                    }
                }
                // Sent after the read is posted, so the device's reply cannot arrive before anyone
                // is listening.
                sendMessage("start" + Environment.NewLine);

                this.Invoke(new Action(() => writeLog("Send start Command")));
            }
            catch (Exception a)
            {
                this.Invoke(new Action(() => writeLog(a.ToString())));
                userformchange();
            }
        }

        public void received(IAsyncResult ar)
        {
            try
            {
                // EndRead returns 0 when the remote side has closed the connection.
                int bytes = stream.EndRead(ar);
                if (bytes == 0)
                {
                    writeLog("Connection closed by peer");
                    userformchange();
                    return;
                }
                string strReceived = Encoding.ASCII.GetString(rcvd, 0, bytes);

                // Log writes here and below run on the read callback's thread, except where
                // marshalled with Invoke.
                this.Invoke(new Action(() => writeLog("Received:     " + strReceived)));

                processInput(strReceived);


                lock (readLock)
                {
                    // Once Stop clears active, the loop ends after the next read completes and
                    // reading is cleared so a later Start can post a new read.
                    if (active) stream.BeginRead(rcvd, 0, rcvd.Length, new AsyncCallback(received), ar);
                    else reading = false;
                }
            }
            catch (Exception aa)
            {
                writeLog(aa.ToString());
                userformchange();
            }
        }

        private void processInput(string line)
        {
            // An empty message is ignored; a closed connection (a zero-byte read) has already
            // ended the session in received().
            if (line.Length < 1) return;
            // |INFO| is checked first, so a message containing both markers is treated as info;
            // the text after the marker is used.
            if (line.Contains(CMD_INFO))
            {
                updateLabel("Pmx Info: " + line.Substring(line.IndexOf(CMD_INFO) + CMD_INFO.Length));
            }
            else if (line.Contains(CMD_FILE))
                downloadFile(line.Substring(line.IndexOf(CMD_FILE) + CMD_FILE.Length));
            else
                updateLabel("Unknown Command: " + line);
        }
        private void downloadFile(string line)
        {
            // Drops the final two characters, e.g. a CR LF terminator, and the trimmed line is
            // what gets echoed back to the device.
            line = line.Substring(0, line.Length - 2);

            string s = line;
            int pos = s.IndexOf("/");
            // A request with no slash, or one starting with it, gets no reply.
            if (pos > 0)
            {
                // E.g. "internal_storage/data1/" has pos 16, so s becomes "data1/".
                if (s.Substring(0, pos) == "internal_storage") //remove internal_storage folder for the pmx core
                {
                    s = s.Substring(pos + 1, s.Length - pos - 1);
                }


                // An existing local copy under destination/ip/public/elrevia/s is not fetched
                // again; the device is still answered.
                if (!System.IO.Directory.Exists(destination.Text + "/" + ipAddress + "/public/elrevia/" + s))
                {
                    updateLabel("Downloading: " + s);
                    // Removes the trailing slash: "data1/" becomes "data1", giving the arguments
                    // -P "dest" -r -l 1 "ip/public/elrevia/data1".
                    string test = s.Substring(0, s.Length - 1);
                    string b = "-P " + quoteArgument(destination.Text) + " -r -l 1 " + quoteArgument(ipAddress + "/public/elrevia/" + test);


                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = wGetStr;
                    process.StartInfo.Arguments = b;
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    process.Start();
                    // Reads stderr fully before WaitForExit so a full error pipe cannot stall the
                    // child process.
                    var error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    // If Stop was pressed during the download, no reply is sent to the device.
                    if (active)
                    {
                        if (process.ExitCode != 0)
                        {
                            // "?" tells the device the download failed; success echoes the
                            // requested path instead.
                            sendMessage("?" + Environment.NewLine);
                            this.Invoke(new Action(() => writeLog("Couldn't download file")));
                            this.Invoke(new Action(() => writeLog(error)));

                        }
                        else
                        {
                            updateLabel("Downloaded: " + s + " Waiting for new Request..");
                            sendMessage(line + Environment.NewLine);
                        }
                    }
                    process.Close();

                }
                else
                {
                    updateLabel("Already Downloaded: " + s + " Waiting for new Request..");
                    sendMessage(line + Environment.NewLine);
                }
            }
        }

        private static string quoteArgument(string value)
        {
            // Follows Windows argument quoting: backslashes before a quote are doubled and the
            // quote escaped, so a"b becomes a\"b.
            string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled because they end up before the closing quote:
            // C:\dir\ becomes "C:\dir\\".
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The stop command is sent before active is cleared; the pending read stays posted
            // until the next message arrives.
            sendMessage("stop" + Environment.NewLine);
            active = false;
            Start.Enabled = true;
            Stop.Enabled = false;
            destination.Enabled = true;
            statuslabel.Text = "Inactive";
        }

        private void Configure_Storage_Load(object sender, EventArgs e)
        {

        }
        public void writeLog(string message)
        {
            DateTime myDateTime = DateTime.Now;

            // Opened and closed per call, appending one timestamped line to log.txt in the current
            // working directory.
            using (System.IO.StreamWriter file = System.IO.File.AppendText(System.IO.Directory.GetCurrentDirectory() + @"//log.txt"))
            {
                file.WriteLine(myDateTime + ":    " + message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer and network stream are released here, before the designer components.
            keepAlive.Dispose();
            stream.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.destination = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Start = new System.Windows.Forms.Button();
            this.Stop = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.statuslabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // destination
            // 
            this.destination.Location = new System.Drawing.Point(155, 27);
            this.destination.Name = "destination";
            this.destination.Size = new System.Drawing.Size(100, 20);
            this.destination.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Destinationfolder";
            // 
            // Start
            // 
            this.Start.Location = new System.Drawing.Point(136, 101);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(136, 37);
            this.Start.TabIndex = 15;
            this.Start.Text = "Start Download";
            this.Start.UseVisualStyleBackColor = true;
            this.Start.Click += new System.EventHandler(this.button1_Click);
            // 
            // Stop
            // 
            this.Stop.Location = new System.Drawing.Point(12, 101);
            this.Stop.Name = "Stop";
            this.Stop.Size = new System.Drawing.Size(118, 37);
            this.Stop.TabIndex = 16;
            this.Stop.Text = "Stop Download";
            this.Stop.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Status";
            // 
            // statuslabel
            // 
            this.statuslabel.AutoSize = true;
            this.statuslabel.Location = new System.Drawing.Point(152, 70);
            this.statuslabel.Name = "statuslabel";
            this.statuslabel.Size = new System.Drawing.Size(0, 13);
            this.statuslabel.TabIndex = 18;
            // 
            // Configure_Storage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 150);
            this.Controls.Add(this.statuslabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Stop);
            this.Controls.Add(this.Start);
            this.Controls.Add(this.destination);
            this.Controls.Add(this.label2);
            this.Name = "Configure_Storage";
            this.Text = "Meassurement";
            this.Load += new System.EventHandler(this.Configure_Storage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
