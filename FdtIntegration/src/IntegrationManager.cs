using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.FdtCommunicationManager;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Controls;


namespace PELTELOR.ElreVia.FdtIntegration
{
   #region AddingDtmFunctionEventHandler
   /// <summary>
   /// Event handler delegate. Fired before adding a DTM function.
   /// </summary>
   /// <param name="sender">Sender of the event.</param>
   /// <param name="e">Event parameters <see cref="DtmFunctionEventArgs"/></param>
   public delegate void AddingDtmFunctionEventHandler(object sender, DtmFunctionEventArgs e);
   #endregion
 
}
