namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    //ID of editor pages for SafetyCANbus master
    public enum EditorPageIdentifier
    {
        /// <summary>
        /// Explicit numbers fix each page's identity regardless of declaration order.
        /// </summary>
        PDO_PAGE = 0,
        OD_PAGE = 1,
        SRDO_PAGE = 2,
    }
}
