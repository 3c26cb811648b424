using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using System.Diagnostics.CodeAnalysis;
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime.ActiveX;
using OEMFDTContainer.Runtime;
using Microsoft.Win32;

namespace PELTELOR.ElreVia.FdtIntegration
{
    partial class DtmModalHostControl
    {
        /// <summary>
        /// Designer Variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any used resources.
        /// </summary>
        /// <param name="disposing">true if managed resource should be deleted, otherwise false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer's generated code

        /// <summary>
        /// Required method for Designer
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DtmModalHostControl));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DtmModalHostControl";
            this.ResumeLayout(false);
        }
        #endregion

    }
}
