/*
 * A start form that takes the device address and the wget path, saves both through SettingFile,
 * and opens a TCP connection to DevicePort. On success it opens Configure_Storage with the same
 * two values and hides itself. Closing either form ends the application.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using DataLoggerPMX;

namespace WindowsFormsApplication2
{
    /// <summary>
    /// Connects to the device at the address from the settings and hands the socket on to
    /// Configure_Storage through the shared client. The address and wget path are saved to
    /// Settings.txt on each connect.
    /// </summary>
    public class Connection : Form
    {
        /// <summary>TCP port of the device's logging session.</summary>
        public const int DevicePort = 5000;

        /// <summary>
        /// Set anew on each attempt, before the connect, and read through the class by the code
        /// that uses the device session.
        /// </summary>
        public static TcpClient client;

        private TextBox ipAddress;
        private TextBox wGetPath;
        private Button connect;
        private Label label1;
        private Label label2;

        public Connection()
        {
            InitializeComponent();
            ipAddress.Text = SettingFile.ipAddress;
            wGetPath.Text = SettingFile.wGetPath;
        }

        private void connect_Click(object sender, EventArgs e)
        {
            // The values are saved before the connect attempt, so an address that fails to connect
            // is still stored.
            SettingFile.ipAddress = ipAddress.Text;
            SettingFile.wGetPath = wGetPath.Text;
            SettingFile.writeFile();
            try
            {
                client = new TcpClient();
                client.Connect(ipAddress.Text, DevicePort);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not connect to " + ipAddress.Text + ": " + ex.Message);
                // On failure the form stays open for another try.
                return;
            }
            Configure_Storage storage = new Configure_Storage(ipAddress.Text, wGetPath.Text);
            // This form is only hidden, so the storage form's closing must end the application
            // itself.
            storage.FormClosed += (s, a) => Application.Exit();
            storage.Show();
            // Hidden rather than closed, because closing would exit the application through
            // OnFormClosed.
            this.Hide();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.ipAddress = new TextBox();
            this.wGetPath = new TextBox();
            this.connect = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 24);
            this.label1.Text = "IP Address";
            this.ipAddress.Location = new System.Drawing.Point(120, 21);
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.Size = new System.Drawing.Size(150, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 54);
            this.label2.Text = "wget path";
            this.wGetPath.Location = new System.Drawing.Point(120, 51);
            this.wGetPath.Name = "wGetPath";
            this.wGetPath.Size = new System.Drawing.Size(150, 20);
            this.connect.Location = new System.Drawing.Point(136, 90);
            this.connect.Name = "connect";
            this.connect.Size = new System.Drawing.Size(136, 37);
            this.connect.Text = "Connect";
            this.connect.Click += new EventHandler(this.connect_Click);
            this.ClientSize = new System.Drawing.Size(284, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ipAddress);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.wGetPath);
            this.Controls.Add(this.connect);
            this.Name = "Connection";
            this.Text = "Connection";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
