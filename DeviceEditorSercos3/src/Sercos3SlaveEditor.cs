using PELTELOR.ElreVia.DeviceEditor;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>The pages of a Sercos III slave connector: the IDN configuration page beside the generic parameter page.</summary>
    public class Sercos3SlaveEditor : IConnectorEditor
    {
        private readonly Sercos3SlavePage _page = new Sercos3SlavePage();

        public int ConnectorId { get; set; }

        public IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        public bool HideGenericEditor => false;

        public HideParameterDelegate GetParameterFilter() => null;

        public IEditorPage[] Pages => new IEditorPage[] { _page };

        public void Reload()
        {
            if (ConnectorEditorFrame != null)
            {
                _page.Connector = ConnectorEditorFrame.GetConnector(ConnectorId, false);
            }
        }

        public void Save(bool bCommit)
        {
        }
    }
}
