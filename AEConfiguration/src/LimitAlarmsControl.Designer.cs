namespace AEConfiguration
{
    partial class LimitAlarmsControl
    {
        private System.Windows.Forms.GroupBox _gbLimitAlarms;
        private System.Windows.Forms.TabControl _tcLimitAlarm;
        private System.Windows.Forms.TabPage _tbLo;
        private System.Windows.Forms.TabPage _tbLoLo;
        private System.Windows.Forms.TabPage _tpReturnToNormal1;
        private LimitControl _loloLimitControl;
        private System.Windows.Forms.TextBox _tbUpdateInMs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage _tbHi;
        private System.Windows.Forms.TabPage _tbHiHi;
        private LimitControl _hiLimitContorl;
        private LimitControl _hihiLimitControl;
        private LimitControl _LoLimitControl;
        private ReturnToNormalControl _returnToNormalControl;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LimitAlarmsControl));
            this._gbLimitAlarms = new System.Windows.Forms.GroupBox();
            this._tbUpdateInMs = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._tcLimitAlarm = new System.Windows.Forms.TabControl();
            this._tbLo = new System.Windows.Forms.TabPage();
            this._LoLimitControl = new LimitControl();
            this._tbHi = new System.Windows.Forms.TabPage();
            this._hiLimitContorl = new LimitControl();
            this._tbLoLo = new System.Windows.Forms.TabPage();
            this._loloLimitControl = new LimitControl();
            this._tbHiHi = new System.Windows.Forms.TabPage();
            this._hihiLimitControl = new LimitControl();
            this._tpReturnToNormal1 = new System.Windows.Forms.TabPage();
            this._returnToNormalControl = new ReturnToNormalControl();
            this._gbLimitAlarms.SuspendLayout();
            this._tcLimitAlarm.SuspendLayout();
            this._tbLo.SuspendLayout();
            this._tbHi.SuspendLayout();
            this._tbLoLo.SuspendLayout();
            this._tbHiHi.SuspendLayout();
            this._tpReturnToNormal1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbLimitAlarms
            // 
            this._gbLimitAlarms.Controls.Add(this._tbUpdateInMs);
            this._gbLimitAlarms.Controls.Add(this.label1);
            this._gbLimitAlarms.Controls.Add(this._tcLimitAlarm);
            resources.ApplyResources(this._gbLimitAlarms, "_gbLimitAlarms");
            this._gbLimitAlarms.Name = "_gbLimitAlarms";
            this._gbLimitAlarms.TabStop = false;
            this._gbLimitAlarms.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidating);
            // 
            // _tbUpdateInMs
            // 
            resources.ApplyResources(this._tbUpdateInMs, "_tbUpdateInMs");
            this._tbUpdateInMs.Name = "_tbUpdateInMs";
            this._tbUpdateInMs.TextChanged += new System.EventHandler(this.OnUpdateMsChanged);
            this._tbUpdateInMs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnTbUpdateInMsMouseClick);
            this._tbUpdateInMs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _tcLimitAlarm
            // 
            resources.ApplyResources(this._tcLimitAlarm, "_tcLimitAlarm");
            this._tcLimitAlarm.Controls.Add(this._tbLo);
            this._tcLimitAlarm.Controls.Add(this._tbHi);
            this._tcLimitAlarm.Controls.Add(this._tbLoLo);
            this._tcLimitAlarm.Controls.Add(this._tbHiHi);
            this._tcLimitAlarm.Controls.Add(this._tpReturnToNormal1);
            this._tcLimitAlarm.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._tcLimitAlarm.Name = "_tcLimitAlarm";
            this._tcLimitAlarm.SelectedIndex = 0;
            // 
            // _tbLo
            // 
            this._tbLo.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbLo.Controls.Add(this._LoLimitControl);
            resources.ApplyResources(this._tbLo, "_tbLo");
            this._tbLo.Name = "_tbLo";
            // 
            // _LoLimitControl
            // 
            this._LoLimitControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this._LoLimitControl, "_LoLimitControl");
            this._LoLimitControl.LabelMessage = "Lo Msg:";
            this._LoLimitControl.LabelValue = "Lo:";
            this._LoLimitControl.LimitEntry = null;
            this._LoLimitControl.Name = "_LoLimitControl";
            // 
            // _tbHi
            // 
            this._tbHi.Controls.Add(this._hiLimitContorl);
            resources.ApplyResources(this._tbHi, "_tbHi");
            this._tbHi.Name = "_tbHi";
            this._tbHi.UseVisualStyleBackColor = true;
            // 
            // _hiLimitContorl
            // 
            resources.ApplyResources(this._hiLimitContorl, "_hiLimitContorl");
            this._hiLimitContorl.BackColor = System.Drawing.Color.White;
            this._hiLimitContorl.LabelMessage = "Hi Msg:";
            this._hiLimitContorl.LabelValue = "Hi:";
            this._hiLimitContorl.LimitEntry = null;
            this._hiLimitContorl.Name = "_hiLimitContorl";
            // 
            // _tbLoLo
            // 
            this._tbLoLo.Controls.Add(this._loloLimitControl);
            resources.ApplyResources(this._tbLoLo, "_tbLoLo");
            this._tbLoLo.Name = "_tbLoLo";
            this._tbLoLo.UseVisualStyleBackColor = true;
            // 
            // _loloLimitControl
            // 
            this._loloLimitControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this._loloLimitControl, "_loloLimitControl");
            this._loloLimitControl.LabelMessage = "LoLo Msg:";
            this._loloLimitControl.LabelValue = "LoLo:";
            this._loloLimitControl.LimitEntry = null;
            this._loloLimitControl.Name = "_loloLimitControl";
            // 
            // _tbHiHi
            // 
            this._tbHiHi.Controls.Add(this._hihiLimitControl);
            resources.ApplyResources(this._tbHiHi, "_tbHiHi");
            this._tbHiHi.Name = "_tbHiHi";
            this._tbHiHi.UseVisualStyleBackColor = true;
            // 
            // _hihiLimitControl
            // 
            this._hihiLimitControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this._hihiLimitControl, "_hihiLimitControl");
            this._hihiLimitControl.LabelMessage = "HiHi Msg:";
            this._hihiLimitControl.LabelValue = "HiHi:";
            this._hihiLimitControl.LimitEntry = null;
            this._hihiLimitControl.Name = "_hihiLimitControl";
            // 
            // _tpReturnToNormal1
            // 
            this._tpReturnToNormal1.Controls.Add(this._returnToNormalControl);
            resources.ApplyResources(this._tpReturnToNormal1, "_tpReturnToNormal1");
            this._tpReturnToNormal1.Name = "_tpReturnToNormal1";
            this._tpReturnToNormal1.UseVisualStyleBackColor = true;
            // 
            // _returnToNormalControl
            // 
            resources.ApplyResources(this._returnToNormalControl, "_returnToNormalControl");
            this._returnToNormalControl.BackColor = System.Drawing.Color.White;
            this._returnToNormalControl.Name = "_returnToNormalControl";
            this._returnToNormalControl.ReturnToNormEntry = null;
            // 
            // LimitAlarmsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbLimitAlarms);
            this.Name = "LimitAlarmsControl";
            this._gbLimitAlarms.ResumeLayout(false);
            this._gbLimitAlarms.PerformLayout();
            this._tcLimitAlarm.ResumeLayout(false);
            this._tbLo.ResumeLayout(false);
            this._tbHi.ResumeLayout(false);
            this._tbLoLo.ResumeLayout(false);
            this._tbHiHi.ResumeLayout(false);
            this._tpReturnToNormal1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
