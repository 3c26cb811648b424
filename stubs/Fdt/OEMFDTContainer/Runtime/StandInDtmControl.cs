// Stand-in for the FDT container (outside code, no package serves it): the stand-in DTM's own user
// interface, a plain control that shows the DTM's parameters for editing. Like a DTM's ActiveX control it
// is registered under its ProgID in the registry (as regasm registers a .NET control: ProgID\CLSID and
// CLSID\{...}\InProcServer32 with Class, Assembly and RuntimeVersion), where the frame's environment finds it.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace OEMFDTContainer.Runtime
{
    [Guid("6B1E7C52-3A94-4F0D-8E26-D51C0A7B93F4")]
    [ProgId(ProgId)]
    public class StandInDtmControl : UserControl
    {
        internal const string ProgId = "ElreVia.StandInDtm.UI";

        private readonly TextBox _parameters = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Name = "Parameters" };
        private StandInDtmProxy _dtm;
        private Callbacks.IEnvironmentDialog _dialog;

        public StandInDtmControl()
        {
            Size = new System.Drawing.Size(400, 240);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
            Button cancel = new Button { Text = "Cancel", Name = "Cancel" };
            Button ok = new Button { Text = "OK", Name = "OK" };
            cancel.Click += (s, e) => _dialog.CloseWindow();
            ok.Click += (s, e) =>
            {
                _dtm.SetParameters(null, _parameters.Text);
                _dialog.CloseWindow();
            };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(_parameters);
            Controls.Add(buttons);
        }

        /// <summary>Shows the DTM's parameters; OK gives the edited ones to the DTM, both buttons close the dialog.</summary>
        internal void Initialize(StandInDtmProxy dtm, Callbacks.IEnvironmentDialog dialog)
        {
            _dtm = dtm;
            _dialog = dialog;
            _parameters.Text = dtm.Parameters;
        }

        /// <summary>
        /// Registers the control under its ProgID, as its installation does. Where the classes root
        /// cannot be written (Mono keeps it for the machine, in /etc/mono/registry) the control stays
        /// unregistered, and the DTM's dialog finds no control.
        /// </summary>
        internal static void Register()
        {
            string stClsid = typeof(StandInDtmControl).GUID.ToString("B");
            try
            {
                using (RegistryKey progId = Registry.ClassesRoot.CreateSubKey(ProgId + "\\CLSID"))
                    progId.SetValue(null, stClsid);
                using (RegistryKey server = Registry.ClassesRoot.CreateSubKey("CLSID\\" + stClsid + "\\InProcServer32"))
                {
                    server.SetValue("Class", typeof(StandInDtmControl).FullName);
                    server.SetValue("Assembly", typeof(StandInDtmControl).Assembly.FullName);
                    server.SetValue("RuntimeVersion", typeof(object).Assembly.ImageRuntimeVersion);
                }
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is System.Security.SecurityException || e is System.IO.IOException)
            {
            }
        }
    }
}
