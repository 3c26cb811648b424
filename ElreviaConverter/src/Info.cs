/*
 * Borderless contact-details dialog. Save checks that name, street, city, country, zip and phone
 * are filled and then closes with OK, while the X button closes with Cancel. The text boxes are
 * public so the entered values can be read from outside the form. State/province and vendor code
 * are not checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElreviaConverter
{
    // Simple form collecting the user's contact details.
    public class Info : Form
    {
        private IContainer components;

        private Label label1;

        private Button BtnNo;

        private Label label2;

        private Label label3;

        private Label label4;

        private Label label5;

        private Label label6;

        private Label label7;

        private Label label8;

        private Label label9;

        private Button BtnClose;

        public TextBox TbName;

        public TextBox TbStreet;

        public TextBox TbCity;

        public TextBox TbProv;

        public TextBox TbCountry;

        public TextBox TbZip;

        public TextBox TbPhone;

        private Label label10;

        public TextBox tbVendor;

        public Info()
        {
            this.InitializeComponent();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it and returns Cancel to the
            // ShowDialog caller.
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Wired to the button captioned "Save". An incomplete form shows a message box and stays
        /// open, because no DialogResult is set.
        /// </summary>
        private void BtnNo_Click(object sender, EventArgs e)
        {
            // The required contact fields must be filled in before saving.
            if (this.TbName.Text == string.Empty || this.TbStreet.Text == string.Empty || this.TbCity.Text == string.Empty || this.TbCountry.Text == string.Empty || this.TbZip.Text == string.Empty || this.TbPhone.Text == string.Empty)
            {
                MessageBox.Show("Please Fill in all information", "Form Not Complete", MessageBoxButtons.OK);
            }
            else
            {
                base.DialogResult = DialogResult.OK;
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

        /// <summary>
        /// Builds and places every control. The form has no border, so the X button at the top
        /// right stands in for a title-bar close.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.BtnNo = new Button();
            this.TbName = new TextBox();
            this.TbStreet = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.TbCity = new TextBox();
            this.label7 = new Label();
            this.TbProv = new TextBox();
            this.label8 = new Label();
            this.TbCountry = new TextBox();
            this.label9 = new Label();
            this.TbZip = new TextBox();
            this.TbPhone = new TextBox();
            this.BtnClose = new Button();
            this.label10 = new Label();
            this.tbVendor = new TextBox();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.ForeColor = SystemColors.ButtonHighlight;
            this.label1.Location = new Point(12, 266);
            this.label1.Name = "label1";
            this.label1.Size = new Size(266, 45);
            this.label1.TabIndex = 0;
            this.label1.Text = "The file called ID.txt is saved to your\r\ndocuments folder\r\nPlease email it to Licenses@vendor.example\r\n";
            this.BtnNo.BackColor = Color.FromArgb(24, 30, 75);
            this.BtnNo.FlatAppearance.BorderSize = 0;
            this.BtnNo.FlatStyle = FlatStyle.Flat;
            this.BtnNo.Font = new Font("Nirmala UI", 15.75f, FontStyle.Bold);
            this.BtnNo.ForeColor = Color.Brown;
            this.BtnNo.Location = new Point(279, 278);
            this.BtnNo.Name = "BtnNo";
            this.BtnNo.Size = new Size(84, 42);
            this.BtnNo.TabIndex = 10;
            this.BtnNo.Text = "Save";
            this.BtnNo.UseVisualStyleBackColor = true;
            this.BtnNo.Click += new EventHandler(this.BtnNo_Click);
            this.TbName.Location = new Point(93, 27);
            this.TbName.Name = "TbName";
            this.TbName.Size = new Size(260, 23);
            this.TbName.TabIndex = 11;
            this.TbStreet.Location = new Point(93, 54);
            this.TbStreet.Name = "TbStreet";
            this.TbStreet.Size = new Size(260, 23);
            this.TbStreet.TabIndex = 12;
            this.label2.AutoSize = true;
            this.label2.ForeColor = SystemColors.ButtonHighlight;
            this.label2.Location = new Point(5, 31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(64, 15);
            this.label2.TabIndex = 13;
            this.label2.Text = "Full Name:";
            this.label3.AutoSize = true;
            this.label3.ForeColor = SystemColors.ButtonHighlight;
            this.label3.Location = new Point(5, 58);
            this.label3.Name = "label3";
            this.label3.Size = new Size(82, 15);
            this.label3.TabIndex = 14;
            this.label3.Text = "Street Address";
            this.label4.AutoSize = true;
            this.label4.ForeColor = SystemColors.ButtonHighlight;
            this.label4.Location = new Point(4, 193);
            this.label4.Name = "label4";
            this.label4.Size = new Size(51, 15);
            this.label4.TabIndex = 16;
            this.label4.Text = "Phone#:";
            this.label5.AutoSize = true;
            this.label5.ForeColor = SystemColors.ButtonHighlight;
            this.label5.Location = new Point(115, 9);
            this.label5.Name = "label5";
            this.label5.Size = new Size(137, 15);
            this.label5.TabIndex = 17;
            this.label5.Text = "Please enter contact info";
            this.label6.AutoSize = true;
            this.label6.ForeColor = SystemColors.ButtonHighlight;
            this.label6.Location = new Point(5, 85);
            this.label6.Name = "label6";
            this.label6.Size = new Size(31, 15);
            this.label6.TabIndex = 19;
            this.label6.Text = "City:";
            this.TbCity.Location = new Point(93, 81);
            this.TbCity.Name = "TbCity";
            this.TbCity.Size = new Size(260, 23);
            this.TbCity.TabIndex = 18;
            this.label7.AutoSize = true;
            this.label7.ForeColor = SystemColors.ButtonHighlight;
            this.label7.Location = new Point(5, 112);
            this.label7.Name = "label7";
            this.label7.Size = new Size(65, 15);
            this.label7.TabIndex = 21;
            this.label7.Text = "State/Prov:";
            this.TbProv.Location = new Point(93, 108);
            this.TbProv.Name = "TbProv";
            this.TbProv.Size = new Size(260, 23);
            this.TbProv.TabIndex = 20;
            this.label8.AutoSize = true;
            this.label8.ForeColor = SystemColors.ButtonHighlight;
            this.label8.Location = new Point(5, 139);
            this.label8.Name = "label8";
            this.label8.Size = new Size(50, 15);
            this.label8.TabIndex = 23;
            this.label8.Text = "Country";
            this.TbCountry.Location = new Point(93, 135);
            this.TbCountry.Name = "TbCountry";
            this.TbCountry.Size = new Size(260, 23);
            this.TbCountry.TabIndex = 22;
            this.label9.AutoSize = true;
            this.label9.ForeColor = SystemColors.ButtonHighlight;
            this.label9.Location = new Point(5, 166);
            this.label9.Name = "label9";
            this.label9.Size = new Size(64, 15);
            this.label9.TabIndex = 25;
            this.label9.Text = "Zip/Postal:";
            this.TbZip.Location = new Point(93, 162);
            this.TbZip.Name = "TbZip";
            this.TbZip.Size = new Size(260, 23);
            this.TbZip.TabIndex = 24;
            this.TbPhone.Location = new Point(93, 189);
            this.TbPhone.Name = "TbPhone";
            this.TbPhone.Size = new Size(260, 23);
            this.TbPhone.TabIndex = 26;
            this.BtnClose.FlatAppearance.BorderSize = 0;
            this.BtnClose.FlatStyle = FlatStyle.Flat;
            this.BtnClose.Font = new Font("Segoe UI", 12f);
            this.BtnClose.ForeColor = Color.White;
            this.BtnClose.Location = new Point(338, -1);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new Size(25, 25);
            this.BtnClose.TabIndex = 27;
            this.BtnClose.Text = "X";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            this.label10.AutoSize = true;
            this.label10.ForeColor = SystemColors.ButtonHighlight;
            this.label10.Location = new Point(4, 220);
            this.label10.Name = "label10";
            this.label10.Size = new Size(78, 30);
            this.label10.TabIndex = 28;
            this.label10.Text = "Vendor Code:\r\n(Optional)";
            this.tbVendor.Location = new Point(93, 216);
            this.tbVendor.Name = "tbVendor";
            this.tbVendor.Size = new Size(260, 23);
            this.tbVendor.TabIndex = 29;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(46, 51, 73);
            base.ClientSize = new Size(363, 320);
            base.Controls.Add(this.tbVendor);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.BtnClose);
            base.Controls.Add(this.TbPhone);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.TbZip);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.TbCountry);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.TbProv);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.TbCity);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.TbStreet);
            base.Controls.Add(this.TbName);
            base.Controls.Add(this.BtnNo);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "Info";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Info";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
