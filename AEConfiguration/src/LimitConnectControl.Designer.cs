namespace AEConfiguration
{
    partial class LimitConnectControl
    {
        private System.Windows.Forms.GroupBox _gbLimit;
        private System.Windows.Forms.TextBox _tbLo;
        private System.Windows.Forms.TextBox _tbLoLo;
        private System.Windows.Forms.TextBox _tbHiHi;
        private System.Windows.Forms.TextBox _tbHi;
        private System.Windows.Forms.GroupBox _gbLo;
        private System.Windows.Forms.CheckBox _cbEnableLo;
        private System.Windows.Forms.CheckBox _cbAckLo;
        private System.Windows.Forms.GroupBox _gbHi;
        private System.Windows.Forms.CheckBox _cbEnableHi;
        private System.Windows.Forms.CheckBox _cbAckHi;
        private System.Windows.Forms.GroupBox _gbLoLo;
        private System.Windows.Forms.CheckBox _cbEnableLoLo;
        private System.Windows.Forms.CheckBox _cbAckLoLo;
        private System.Windows.Forms.GroupBox _gbHiHi;
        private System.Windows.Forms.CheckBox _cbEnableHiHi;
        private System.Windows.Forms.CheckBox _cbAckHiHi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _tbId;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LimitConnectControl));
            this._gbLimit = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._tbId = new System.Windows.Forms.TextBox();
            this._gbLoLo = new System.Windows.Forms.GroupBox();
            this._cbEnableLoLo = new System.Windows.Forms.CheckBox();
            this._cbAckLoLo = new System.Windows.Forms.CheckBox();
            this._tbLoLo = new System.Windows.Forms.TextBox();
            this._gbHiHi = new System.Windows.Forms.GroupBox();
            this._cbEnableHiHi = new System.Windows.Forms.CheckBox();
            this._cbAckHiHi = new System.Windows.Forms.CheckBox();
            this._tbHiHi = new System.Windows.Forms.TextBox();
            this._gbHi = new System.Windows.Forms.GroupBox();
            this._cbEnableHi = new System.Windows.Forms.CheckBox();
            this._cbAckHi = new System.Windows.Forms.CheckBox();
            this._tbHi = new System.Windows.Forms.TextBox();
            this._gbLo = new System.Windows.Forms.GroupBox();
            this._cbEnableLo = new System.Windows.Forms.CheckBox();
            this._cbAckLo = new System.Windows.Forms.CheckBox();
            this._tbLo = new System.Windows.Forms.TextBox();
            this._gbLimit.SuspendLayout();
            this._gbLoLo.SuspendLayout();
            this._gbHiHi.SuspendLayout();
            this._gbHi.SuspendLayout();
            this._gbLo.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbLimit
            // 
            this._gbLimit.Controls.Add(this.label1);
            this._gbLimit.Controls.Add(this._tbId);
            this._gbLimit.Controls.Add(this._gbLoLo);
            this._gbLimit.Controls.Add(this._gbHiHi);
            this._gbLimit.Controls.Add(this._gbHi);
            this._gbLimit.Controls.Add(this._gbLo);
            resources.ApplyResources(this._gbLimit, "_gbLimit");
            this._gbLimit.Name = "_gbLimit";
            this._gbLimit.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _tbId
            // 
            resources.ApplyResources(this._tbId, "_tbId");
            this._tbId.Name = "_tbId";
            // 
            // _gbLoLo
            // 
            this._gbLoLo.Controls.Add(this._cbEnableLoLo);
            this._gbLoLo.Controls.Add(this._cbAckLoLo);
            this._gbLoLo.Controls.Add(this._tbLoLo);
            resources.ApplyResources(this._gbLoLo, "_gbLoLo");
            this._gbLoLo.Name = "_gbLoLo";
            this._gbLoLo.TabStop = false;
            this._gbLoLo.UseCompatibleTextRendering = true;
            // 
            // _cbEnableLoLo
            // 
            resources.ApplyResources(this._cbEnableLoLo, "_cbEnableLoLo");
            this._cbEnableLoLo.Name = "_cbEnableLoLo";
            this._cbEnableLoLo.UseVisualStyleBackColor = true;
            // 
            // _cbAckLoLo
            // 
            resources.ApplyResources(this._cbAckLoLo, "_cbAckLoLo");
            this._cbAckLoLo.Name = "_cbAckLoLo";
            this._cbAckLoLo.UseVisualStyleBackColor = true;
            // 
            // _tbLoLo
            // 
            resources.ApplyResources(this._tbLoLo, "_tbLoLo");
            this._tbLoLo.Name = "_tbLoLo";
            this._tbLoLo.ReadOnly = true;
            // 
            // _gbHiHi
            // 
            this._gbHiHi.Controls.Add(this._cbEnableHiHi);
            this._gbHiHi.Controls.Add(this._cbAckHiHi);
            this._gbHiHi.Controls.Add(this._tbHiHi);
            resources.ApplyResources(this._gbHiHi, "_gbHiHi");
            this._gbHiHi.Name = "_gbHiHi";
            this._gbHiHi.TabStop = false;
            this._gbHiHi.UseCompatibleTextRendering = true;
            // 
            // _cbEnableHiHi
            // 
            resources.ApplyResources(this._cbEnableHiHi, "_cbEnableHiHi");
            this._cbEnableHiHi.Name = "_cbEnableHiHi";
            this._cbEnableHiHi.UseVisualStyleBackColor = true;
            // 
            // _cbAckHiHi
            // 
            resources.ApplyResources(this._cbAckHiHi, "_cbAckHiHi");
            this._cbAckHiHi.Name = "_cbAckHiHi";
            this._cbAckHiHi.UseVisualStyleBackColor = true;
            // 
            // _tbHiHi
            // 
            resources.ApplyResources(this._tbHiHi, "_tbHiHi");
            this._tbHiHi.Name = "_tbHiHi";
            this._tbHiHi.ReadOnly = true;
            // 
            // _gbHi
            // 
            this._gbHi.Controls.Add(this._cbEnableHi);
            this._gbHi.Controls.Add(this._cbAckHi);
            this._gbHi.Controls.Add(this._tbHi);
            resources.ApplyResources(this._gbHi, "_gbHi");
            this._gbHi.Name = "_gbHi";
            this._gbHi.TabStop = false;
            this._gbHi.UseCompatibleTextRendering = true;
            // 
            // _cbEnableHi
            // 
            resources.ApplyResources(this._cbEnableHi, "_cbEnableHi");
            this._cbEnableHi.Name = "_cbEnableHi";
            this._cbEnableHi.UseVisualStyleBackColor = true;
            this._cbEnableHi.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // _cbAckHi
            // 
            resources.ApplyResources(this._cbAckHi, "_cbAckHi");
            this._cbAckHi.Name = "_cbAckHi";
            this._cbAckHi.UseVisualStyleBackColor = true;
            // 
            // _tbHi
            // 
            resources.ApplyResources(this._tbHi, "_tbHi");
            this._tbHi.Name = "_tbHi";
            this._tbHi.ReadOnly = true;
            // 
            // _gbLo
            // 
            this._gbLo.Controls.Add(this._cbEnableLo);
            this._gbLo.Controls.Add(this._cbAckLo);
            this._gbLo.Controls.Add(this._tbLo);
            resources.ApplyResources(this._gbLo, "_gbLo");
            this._gbLo.Name = "_gbLo";
            this._gbLo.TabStop = false;
            // 
            // _cbEnableLo
            // 
            resources.ApplyResources(this._cbEnableLo, "_cbEnableLo");
            this._cbEnableLo.Name = "_cbEnableLo";
            this._cbEnableLo.UseVisualStyleBackColor = true;
            // 
            // _cbAckLo
            // 
            resources.ApplyResources(this._cbAckLo, "_cbAckLo");
            this._cbAckLo.Name = "_cbAckLo";
            this._cbAckLo.UseVisualStyleBackColor = true;
            // 
            // _tbLo
            // 
            resources.ApplyResources(this._tbLo, "_tbLo");
            this._tbLo.Name = "_tbLo";
            this._tbLo.ReadOnly = true;
            // 
            // LimitConnectControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbLimit);
            this.Name = "LimitConnectControl";
            this._gbLimit.ResumeLayout(false);
            this._gbLimit.PerformLayout();
            this._gbLoLo.ResumeLayout(false);
            this._gbLoLo.PerformLayout();
            this._gbHiHi.ResumeLayout(false);
            this._gbHiHi.PerformLayout();
            this._gbHi.ResumeLayout(false);
            this._gbHi.PerformLayout();
            this._gbLo.ResumeLayout(false);
            this._gbLo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
