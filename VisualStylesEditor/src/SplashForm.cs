/*
 * Shows a fixed dialog with a label and a progress bar that tracks plug-in instance creation
 * during startup.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.VisualStylesEditor
{
    /// <summary>
    /// SplashForm is the form that is shown while the components are being loaded and initialized.
    /// </summary>
    public class SplashForm : Form
    {
        public SplashForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Matches the CreateSystemInstancesCallback signature. A call from another thread is
        /// re-sent through Invoke to the UI thread and waits there, so the bar is only touched on
        /// its owning thread.
        /// </summary>
        internal void ShowProgress(PlugInName plugInName, Guid typeGuid, int nCurrent, int nTotal)
        {
            if (InvokeRequired)
            {
                Invoke(new CreateSystemInstancesCallback(ShowProgress), new object[] { plugInName, typeGuid, nCurrent, nTotal });
                return;
            }

            try
            {
                // The range is reset on every call, so nCurrent 3 of nTotal 10 fills the bar to
                // 30%. A value outside the range throws, and the empty catch ignores it.
                _progressBar.Minimum = 0;
                _progressBar.Maximum = nTotal;
                _progressBar.Value = nCurrent;

                // Lets the form repaint while startup work keeps the UI thread away from its
                // message loop.
                Application.DoEvents();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
            this._label1 = new System.Windows.Forms.Label();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // _label1
            // 
            resources.ApplyResources(this._label1, "_label1");
            this._label1.Name = "_label1";
            // 
            // _progressBar
            // 
            resources.ApplyResources(this._progressBar, "_progressBar");
            this._progressBar.Name = "_progressBar";
            // 
            // SplashForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._progressBar);
            this.Controls.Add(this._label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }
        #endregion

        private Label _label1;
        private ProgressBar _progressBar;

    }
}
