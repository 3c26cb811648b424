using PELTELOR.ElreVia.DeviceObject;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceScan;
using PELTELOR.ElreVia.FdtCommunicationManager;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Controls;



namespace PELTELOR.ElreVia.FdtIntegration
{
   #region BusSupportEnum
   /// <summary>
   /// Bus support required by the user.
   /// </summary>
   public enum BusSupportEnum
   {
      /// <summary>
      /// Full support is required.
      /// </summary>
      FULL,
      /// <summary>
      /// Basic support is required.
      /// </summary>
      BASIC,
      /// <summary>
      /// None support is required.
      /// </summary>
      NONE
   }
   #endregion
   

}
