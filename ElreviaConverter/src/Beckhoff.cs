/*
 * Borderless dialog that asks for a solution name, a project name and an output folder, and closes
 * with OK only when all three are set. The folder box is disabled and starts with a placeholder,
 * so the browse button is the way to change it. The three text boxes are public so their values
 * can be read from outside the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElreviaConverter
{
    // Collects solution/project names and the output directory.
    public class Beckhoff : Form
    {
        private const string DirPlaceholder = "Choose Output Directory";

        private IContainer components;

        private Button BtnClose;

        private Label label6;

        private Label label5;

        private Button BtnFileBrowse;

        public TextBox tbProject;

        public TextBox tbSolution;

        public TextBox tbDir;

        public Beckhoff()
        {
            this.InitializeComponent();
        }

        private void Beckhoff_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A folder box still showing DirPlaceholder counts as empty. When a value is missing, a
        /// message is shown and the form stays open.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            // All three values are required.
            if (this.tbSolution.Text == "" || this.tbProject.Text == "" || this.tbDir.Text == "" || this.tbDir.Text == DirPlaceholder)
            {
                MessageBox.Show("Name solution, project, and choose output directory");
            }
            else
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        private void BtnFileBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Cancelling the folder dialog leaves the previous text unchanged.
                this.tbDir.Text = folderBrowserDialog.SelectedPath;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BtnClose = new Button();
            this.label6 = new Label();
            this.label5 = new Label();
            this.tbProject = new TextBox();
            this.tbSolution = new TextBox();
            this.BtnFileBrowse = new Button();
            this.tbDir = new TextBox();
            base.SuspendLayout();
            this.BtnClose.FlatAppearance.BorderSize = 0;
            this.BtnClose.FlatStyle = FlatStyle.Flat;
            this.BtnClose.Font = new Font("Segoe UI", 12f);
            this.BtnClose.ForeColor = Color.White;
            this.BtnClose.Location = new Point(297, 67);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new Size(42, 25);
            this.BtnClose.TabIndex = 19;
            this.BtnClose.Text = "OK";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.ForeColor = SystemColors.ButtonHighlight;
            this.label6.Location = new Point(207, 41);
            this.label6.Name = "label6";
            this.label6.Size = new Size(87, 17);
            this.label6.TabIndex = 33;
            this.label6.Text = "Project Name";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.ForeColor = SystemColors.ButtonHighlight;
            this.label5.Location = new Point(207, 12);
            this.label5.Name = "label5";
            this.label5.Size = new Size(97, 17);
            this.label5.TabIndex = 32;
            this.label5.Text = "Solultion Name";
            this.tbProject.Location = new Point(12, 38);
            this.tbProject.Name = "tbProject";
            this.tbProject.Size = new Size(189, 23);
            this.tbProject.TabIndex = 31;
            this.tbSolution.Location = new Point(12, 9);
            this.tbSolution.Name = "tbSolution";
            this.tbSolution.Size = new Size(189, 23);
            this.tbSolution.TabIndex = 30;
            this.BtnFileBrowse.FlatAppearance.BorderSize = 0;
            this.BtnFileBrowse.FlatStyle = FlatStyle.Flat;
            this.BtnFileBrowse.Font = new Font("Nirmala UI", 14.25f);
            this.BtnFileBrowse.ForeColor = Color.White;
            this.BtnFileBrowse.Location = new Point(207, 56);
            this.BtnFileBrowse.Name = "BtnFileBrowse";
            this.BtnFileBrowse.Size = new Size(48, 36);
            this.BtnFileBrowse.TabIndex = 35;
            this.BtnFileBrowse.Text = "...";
            this.BtnFileBrowse.TextAlign = ContentAlignment.TopCenter;
            this.BtnFileBrowse.UseVisualStyleBackColor = true;
            this.BtnFileBrowse.Click += new EventHandler(this.BtnFileBrowse_Click);
            this.tbDir.BackColor = Color.FromArgb(74, 79, 99);
            this.tbDir.BorderStyle = BorderStyle.None;
            this.tbDir.Enabled = false;
            this.tbDir.Font = new Font("Baskerville Old Face", 12f);
            this.tbDir.Location = new Point(12, 67);
            this.tbDir.Name = "tbDir";
            this.tbDir.Size = new Size(189, 19);
            this.tbDir.TabIndex = 34;
            this.tbDir.Text = DirPlaceholder;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(46, 51, 73);
            base.ClientSize = new Size(340, 100);
            base.Controls.Add(this.BtnFileBrowse);
            base.Controls.Add(this.tbDir);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.tbProject);
            base.Controls.Add(this.tbSolution);
            base.Controls.Add(this.BtnClose);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "Beckhoff";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Beckhoff";
            base.Load += new EventHandler(this.Beckhoff_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
