using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// The editor of a device object: an overview page, the device's parameters, and for each
    /// connector the pages of the connector editor that matches it best (IConnectorEditorFactory)
    /// and, unless that editor hides it, the generic page of the connector's parameters. Connectors
    /// with additional status controls (IStatusPageAdditionalControlFactory) get a status page. The
    /// appearance factories of the plug-ins hide and order the pages.
    /// A changed parameter is passed on to the pages (ParameterChanged) and stored (SetObject). The
    /// pages with an online mode (IEditorPageAppearance3) are told while an application of the
    /// device's controller is logged in.
    /// </summary>
    public class GenericDeviceEditor : UserControl, IEditor, IEditorView, IConnectorEditorFrame, IParameterSetEditorFrame2, IEditorFrameBase, IDeviceEditorFrame
    {
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly List<IConnectorEditor> _editors = new List<IConnectorEditor>();
        private readonly List<IEditorPage> _pages = new List<IEditorPage>();
        private IDeviceObject _device;

        public GenericDeviceEditor()
        {
            Controls.Add(_tabs);
            _tabs.SelectedIndexChanged += (s, e) => ShowSelectedPage();
            if (SystemInstances.OnlineMgr is IOnlineManager5 onlineMgr)
            {
                onlineMgr.AfterApplicationLogin += OnApplicationLogin;
                onlineMgr.AfterApplicationLogout += OnApplicationLogout;
            }
        }

        /// <summary>The connector editors that hold on to something (a DTM's events, ...) let go with the editor.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (SystemInstances.OnlineMgr is IOnlineManager5 onlineMgr)
                {
                    onlineMgr.AfterApplicationLogin -= OnApplicationLogin;
                    onlineMgr.AfterApplicationLogout -= OnApplicationLogout;
                }
                foreach (IDisposable editor in _editors.OfType<IDisposable>())
                    editor.Dispose();
                _editors.Clear();
            }
            base.Dispose(disposing);
        }

        public event ParameterChangedEventHandler ParameterChanged;

        public int ProjectHandle { get; private set; }

        public Guid ObjectGuid { get; private set; }

        public IEditor Editor => this;

        public Control Control => this;

        public string Caption => _device?.MetaObject?.Name ?? "Device";

        /// <summary>The pages in the order of their tabs.</summary>
        public IEditorPage[] Pages => _pages.ToArray();

        public void SetObject(int nProjectHandle, Guid objectGuid)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
            Reload();
        }

        public void Reload()
        {
            IDeviceObject device = SystemInstances.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid).Object as IDeviceObject;
            if (device == null)
                throw new InvalidOperationException("The object is no device.");
            if (_device != null)
                _device.ParameterChanged -= OnDeviceParameterChanged;
            foreach (IConnectorEditor old in _editors)
            {
                old.ConnectorEditorFrame = null;
                (old as IDisposable)?.Dispose();
            }
            _device = device;
            _device.ParameterChanged += OnDeviceParameterChanged;
            _editors.Clear();
            _pages.Clear();
            _pages.Add(new OverviewPage(device));
            if (device.DeviceParameterSet.Count > 0)
                _pages.Add(new ParameterPage("Device parameters", device.DeviceParameterSet, null));
            ComponentManager cm = ComponentManager.Singleton;
            List<IConnectorEditorFactory> factories = cm.GetTypeGuids(typeof(IConnectorEditorFactory)).Select(g => cm.CreateInstance<IConnectorEditorFactory>(g)).ToList();
            List<IStatusPageAdditionalControlFactory> statusFactories = cm.GetTypeGuids(typeof(IStatusPageAdditionalControlFactory)).Select(g => cm.CreateInstance<IStatusPageAdditionalControlFactory>(g)).ToList();
            Dictionary<IEditorPage, IConnector> owners = new Dictionary<IEditorPage, IConnector>();
            IConnector first = device.Connectors.Cast<IConnector>().FirstOrDefault();
            foreach (IEditorPage page in _pages)
                owners[page] = first;
            // each connector's editor has the frame before any reloads: one may look for another of the device in its Reload (the CANopen slave for its safety editor)
            List<KeyValuePair<IConnector, IConnectorEditor>> connectorEditors = new List<KeyValuePair<IConnector, IConnectorEditor>>();
            foreach (IConnector connector in device.Connectors)
            {
                IConnectorEditor editor = CreateConnectorEditor(factories, connector);
                if (editor != null)
                {
                    editor.ConnectorId = connector.ConnectorId;
                    editor.ConnectorEditorFrame = this;
                }
                connectorEditors.Add(new KeyValuePair<IConnector, IConnectorEditor>(connector, editor));
            }
            foreach (KeyValuePair<IConnector, IConnectorEditor> pair in connectorEditors)
            {
                IConnector connector = pair.Key;
                IConnectorEditor editor = pair.Value;
                if (editor != null)
                {
                    editor.Reload();
                    _editors.Add(editor);
                    _pages.AddRange(editor.Pages);
                }
                if (editor == null || !editor.HideGenericEditor)
                    _pages.Add(new ParameterPage(connector.VisibleInterfaceName, connector.HostParameterSet, editor?.GetParameterFilter()));
                AddStatusPage(statusFactories, connector);
                foreach (IEditorPage page in _pages.Where(p => !owners.ContainsKey(p)).ToList())
                    owners[page] = connector;
            }
            ApplyAppearanceFactories(cm, owners);
            _tabs.TabPages.Clear();
            foreach (IEditorPage page in _pages)
            {
                TabPage tab = new TabPage(page.PageName);
                page.Control.Dock = DockStyle.Fill;
                tab.Controls.Add(page.Control);
                _tabs.TabPages.Add(tab);
            }
            // the tab control need not raise SelectedIndexChanged for the rebuilt tabs (no handle yet, same index)
            ShowSelectedPage();
            SetPagesOnline(ControllerLoggedIn());
            // a page that builds its contents when it is first shown is told then, once
            foreach (IEditorPageAppearance3 page in _pages.OfType<IEditorPageAppearance3>().Where(p => !((IEditorPage)p).Control.IsHandleCreated))
            {
                Control control = ((IEditorPage)page).Control;
                EventHandler onHandleCreated = null;
                control.HandleCreated += onHandleCreated = (s, e) => { control.HandleCreated -= onHandleCreated; control.BeginInvoke((Action)(() => page.IsOnline = ControllerLoggedIn())); };
            }
        }

        private bool ControllerLoggedIn() => ObjectsOfController(ObjectGuid).Any(g => SystemInstances.OnlineMgr?.GetApplication(g) != null);

        /// <summary>The objects below the top device above the object (the controller), the top device with them.</summary>
        private IEnumerable<Guid> ObjectsOfController(Guid objectGuid)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            Stack<Guid> pending = new Stack<Guid>(new[] { TopOf(objectGuid) });
            while (pending.Count > 0)
            {
                Guid guid = pending.Pop();
                yield return guid;
                foreach (Guid sub in om.GetMetaObjectStub(ProjectHandle, guid).SubObjectGuids)
                    pending.Push(sub);
            }
        }

        /// <summary>The top object above the object (the controller), the object where it is at the top.</summary>
        private Guid TopOf(Guid objectGuid)
        {
            IMetaObjectStub top = SystemInstances.ObjectMgr.GetMetaObjectStub(ProjectHandle, objectGuid);
            while (top.ParentObjectGuid != Guid.Empty)
                top = SystemInstances.ObjectMgr.GetMetaObjectStub(ProjectHandle, top.ParentObjectGuid);
            return top.ObjectGuid;
        }

        /// <summary>The page of the selected tab is shown, the others hidden (IVisibleEditor), each told when that changes.</summary>
        private void ShowSelectedPage()
        {
            for (int i = 0; i < _pages.Count; i++)
                if (_pages[i] is IVisibleEditor page && page.IsHidden != (i != _tabs.SelectedIndex))
                    page.IsHidden = i != _tabs.SelectedIndex;
        }

        /// <summary>Pages with an online mode are online while an application of the device's controller is logged in.</summary>
        private void SetPagesOnline(bool bOnline)
        {
            foreach (IEditorPageAppearance3 page in _pages.OfType<IEditorPageAppearance3>())
                page.IsOnline = bOnline;
        }

        private void OnApplicationLogin(object sender, OnlineEventArgs e) => OnLoginChanged(e.GuidObject, true);

        private void OnApplicationLogout(object sender, OnlineEventArgs e) => OnLoginChanged(e.GuidObject, false);

        private void OnLoginChanged(Guid applicationGuid, bool bOnline)
        {
            if (_device != null && SystemInstances.ObjectMgr.ExistsObject(ProjectHandle, applicationGuid) && TopOf(applicationGuid) == TopOf(ObjectGuid))
                SetPagesOnline(bOnline);
        }

        /// <summary>
        /// Drops the pages that an appearance factory (IAppearancePageFactory) hides, asked with the
        /// connector of each page; a factory that also orders pages (IAppearancePageFactory2) orders the rest.
        /// </summary>
        private void ApplyAppearanceFactories(ComponentManager cm, Dictionary<IEditorPage, IConnector> owners)
        {
            foreach (IAppearancePageFactory factory in cm.GetTypeGuids(typeof(IAppearancePageFactory)).Select(g => cm.CreateInstance<IAppearancePageFactory>(g)).ToList())
            {
                _pages.RemoveAll(page =>
                {
                    bool bShow = true;
                    if (owners[page] != null)
                        factory.ShowEditor(ProjectHandle, ObjectGuid, owners[page], page, out bShow);
                    return !bShow;
                });
                List<IEditorPage> sorted;
                if (factory is IAppearancePageFactory2 factory2 && factory2.SortPages(ProjectHandle, ObjectGuid, new List<IEditorPage>(_pages), out sorted) >= 0)
                {
                    _pages.Clear();
                    _pages.AddRange(sorted);
                }
            }
        }

        private IConnectorEditor CreateConnectorEditor(List<IConnectorEditorFactory> factories, IConnector connector)
        {
            IConnectorEditorFactory best = null;
            int nBest = -1;
            foreach (IConnectorEditorFactory factory in factories)
            {
                int nMatch = factory.GetMatch(_device, connector);
                if (nMatch > nBest)
                {
                    nBest = nMatch;
                    best = factory;
                }
            }
            return best?.Create(_device, connector, null);
        }

        private void AddStatusPage(List<IStatusPageAdditionalControlFactory> factories, IConnector connector)
        {
            List<UserControl> controls = new List<UserControl>();
            foreach (IStatusPageAdditionalControlFactory factory in factories.Where(f => f.GetMatch(_device, connector)))
            {
                IStatusPageAdditionalControl additional = factory.GetAddtionalControl(_device, connector);
                additional.ConnectorId = connector.ConnectorId;
                additional.ConnectorEditorFrame = this;
                controls.Add(additional.GetControl());
            }
            if (controls.Count > 0)
                _pages.Add(new StatusPage(connector.VisibleInterfaceName + " status", controls));
        }

        public void Save(bool bCommit)
        {
            foreach (IConnectorEditor editor in _editors)
                editor.Save(bCommit);
            SystemInstances.ObjectMgr.SetObject(SystemInstances.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid), bCommit, this);
        }

        public IConnector GetConnector(int nConnectorId, bool bToModify)
        {
            return ((IConnectorCollection2)GetAssociatedDeviceObject(bToModify).Connectors).GetById(nConnectorId);
        }

        public IDeviceObject GetDeviceObject(bool bToModify) => GetAssociatedDeviceObject(bToModify);

        public IDeviceObject GetAssociatedDeviceObject(bool bToModify)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            return (IDeviceObject)(bToModify ? om.GetObjectToModify(ProjectHandle, ObjectGuid) : om.GetObjectToRead(ProjectHandle, ObjectGuid)).Object;
        }

        public void UpdatePages(IBaseDeviceEditor editor)
        {
            foreach (ParameterPage page in _pages.OfType<ParameterPage>())
                page.Fill();
        }

        public IEditorPage GetActiveEditorPage() => _tabs.SelectedIndex < 0 ? null : _pages[_tabs.SelectedIndex];

        private void OnDeviceParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            foreach (ParameterPage page in _pages.OfType<ParameterPage>())
                page.ShowValue(e.Parameter);
            ParameterChanged?.Invoke(this, e);
            SystemInstances.ObjectMgr.SetObject(SystemInstances.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid), true, this);
        }
    }
}
