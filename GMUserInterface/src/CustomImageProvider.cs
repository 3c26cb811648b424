/*
 * Maps a requested image kind to a bundled resource image: node, gateway and port-master
 * identification each get their own image, and every other kind gets null. The device
 * identification argument is never read, so all devices of one kind share the same image.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.DeviceCommunicationEditor;
using Properties = Lorvolin.GMProgrammer.GMCommon.Properties.Resources;

namespace Lorvolin.GMProgrammer.GMUserInterface
{
    [TypeGuid("{671DE04B-0C52-478F-B42A-510BC94DD468}")]
    public class CustomImageProvider : ICustomImageProvider
    {
        #region ICustomImageProvider メンバ

        /// <summary>
        /// カスタム イメージまたはアイコンを返します。
        /// </summary>
        /// <param name="imageType">カスタム イメージの種類</param>
        /// <param name="deviceid">デバイスの識別情報</param>
        /// <returns>カスタム イメージまたはアイコン</returns>
        public object GetCustomImageOrIcon(CustomImageType imageType, IDeviceIdentification deviceid)
        {
            switch (imageType)
            {
                case CustomImageType.NodeIdentification:
                    return Properties.COM_SET_GM;
                case CustomImageType.NgwIdentification:
                    return Properties.COM_SET_GW;
                case CustomImageType.PortMasterIdentification:
                    return Properties.COM_SET_PC;
                // Null means there is no custom image for any other image kind.
                default:
                    return null;
            }
        }

        #endregion
    }
}
