// Stand-in for the IDE platform: the frame's project tree as the navigator control. The plug-ins'
// navigator extensions (INavigatorControlExtension3) render its nodes: they may change a node's text
// and add decorating icons, of which the tree shows the last one before the name.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.NavigatorControl;

namespace PELTELOR.ElreVia.Core.Views
{
    public class ProjectNavigator : IView, INavigatorControl
    {
        /// <summary>The GUID of the factory of the device navigator (the project tree).</summary>
        public static readonly Guid FactoryGuid = new Guid("{D9B2B2CC-EA99-4C3B-AA42-1E5C49E65B84}");

        private readonly Action<Guid> _redraw;

        /// <summary>The controls of the view: the project tree.</summary>
        public System.Windows.Forms.Control[] Panes { get; internal set; } = new System.Windows.Forms.Control[0];
        private List<NavigatorRenderingCallback> _callbacks;

        public ProjectNavigator(Action<Guid> redraw)
        {
            _redraw = redraw;
        }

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
                _redraw(guid);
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
