using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    /// <summary>What the PROFIBUS editor pages and dialogs reach of the connector they edit, through the editor frame.</summary>
    public class DPEditorPageHelper
    {
        private readonly IConnectorEditorFrame _frame;
        private readonly int _nConnectorId;

        public DPEditorPageHelper(IConnectorEditorFrame frame, int nConnectorId)
        {
            _frame = frame;
            _nConnectorId = nConnectorId;
        }

        /// <summary>The parameter of the edited connector; null when it has none of that id.</summary>
        public IParameter GetParameter(long lParameterId, bool bToModify)
        {
            IConnector connector = _frame.GetConnector(_nConnectorId, bToModify);
            return connector == null ? null : connector.HostParameterSet.GetParameter(lParameterId);
        }

        /// <summary>The component of a structured parameter; null when it has none of that name.</summary>
        public IDataElement GetComponent(IParameter parameter, string stComponent)
        {
            IDataElement element = parameter;
            return element.HasSubElements ? element.SubElements[stComponent] : null;
        }
    }
}
