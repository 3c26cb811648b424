// Stand-in for the IDE platform: the frame's project tree as the navigator control. Its tree model
// comes from the navigator plug-in that derives from it (the frame makes the one loaded); the frame
// shows that model's tree. The plug-ins' navigator extensions (INavigatorControlExtension3) render
// its nodes: they may change a node's text and add decorating icons, of which the tree shows the last
// one before the name.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.NavigatorControl;

namespace PELTELOR.ElreVia.Core.Views
{
    public abstract class ProjectNavigator : IView, INavigatorControl, IDisposable
    {
        /// <summary>The GUID of the factory of the device navigator (the project tree).</summary>
        public static readonly Guid FactoryGuid = new Guid("{D9B2B2CC-EA99-4C3B-AA42-1E5C49E65B84}");

        /// <summary>The controls of the view: the project tree.</summary>
        public System.Windows.Forms.Control[] Panes { get; internal set; } = new System.Windows.Forms.Control[0];
        private List<NavigatorRenderingCallback> _callbacks;

        /// <summary>Draws the node of an object anew (the frame sets it).</summary>
        internal Action<Guid> Redraw { get; set; }

        /// <summary>The tree of the project's objects that the navigator shows.</summary>
        public abstract ITreeTableModel Model { get; }

        /// <summary>The control of the view: the project tree.</summary>
        public System.Windows.Forms.Control Control => Panes.FirstOrDefault();

        /// <summary>The navigator's window shows the devices of the project.</summary>
        public string Caption => "Devices";

        /// <summary>Raised when the tree of the model has changed (once at the end of a lengthy change).</summary>
        public event EventHandler TreeChanged;

        protected void OnTreeChanged() => TreeChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>Stops following the project.</summary>
        public abstract void Dispose();

        /// <summary>The rendering callbacks of the loaded extensions, asked for once.</summary>
        private IEnumerable<NavigatorRenderingCallback> Callbacks
        {
            get
            {
                if (_callbacks == null)
                {
                    ComponentManager cm = ComponentManager.Singleton;
                    _callbacks = cm.GetTypeGuids(typeof(INavigatorControlExtension3)).Select(g => cm.CreateInstance<INavigatorControlExtension3>(g).GetAdditionalRenderingCallback(this))
                        .Where(c => c != null).ToList();
                }
                return _callbacks;
            }
        }

        public void UpdateNodes(Guid[] objectGuids)
        {
            foreach (Guid guid in objectGuids)
                Redraw?.Invoke(guid);
        }

        /// <summary>The node's text as the extensions render it, with their decorating icons (none: an empty array).</summary>
        public string Render(IMetaObjectStub stub, out Icon[] decoratingIcons)
        {
            string stText = stub.Name;
            Color fore = SystemColors.WindowText, back = SystemColors.Window;
            FontStyle style = FontStyle.Regular;
            decoratingIcons = null;
            foreach (NavigatorRenderingCallback callback in Callbacks)
                callback(this, stub, null, ref stText, ref fore, ref back, ref style, ref decoratingIcons);
            decoratingIcons = decoratingIcons ?? new Icon[0];
            return stText;
        }
    }
}
