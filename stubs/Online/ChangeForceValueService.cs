// Stand-in for the platform's write/force value service: writes or forces the prepared value of an
// expression "Application.Variable" on the controller; the value that the controller then holds
// comes back in the prepared value. Without a prepared value nothing is written (as a cancelled dialog).
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.OnlineUI;

namespace ElreVia.OnlineStandIn
{
    [TypeGuid("{73A0C5E8-2D9B-4F61-8C47-B1E6D3A0F952}")]
    [SystemInterface("PELTELOR.ElreVia.OnlineUI.IChangeForceValueService")]
    public class ChangeForceValueService : IChangeForceValueService
    {
        public bool Invoke(string stExpression, string stType, string stCurrentValue, ref object oPreparedValue, bool bForced)
        {
            if (oPreparedValue == null)
                return false;
            int nDot = stExpression.IndexOf('.');
            if (nDot <= 0)
                throw new System.ArgumentException("The expression names no application: " + stExpression);
            string stService = (bForced ? "FORCE " : "WRITE ") + stExpression.Substring(0, nDot) + " " + stExpression.Substring(nDot + 1) + " " + oPreparedValue;
            oPreparedValue = OnlineSession.DeviceConnection.Execute(stService);
            return true;
        }
    }
}
