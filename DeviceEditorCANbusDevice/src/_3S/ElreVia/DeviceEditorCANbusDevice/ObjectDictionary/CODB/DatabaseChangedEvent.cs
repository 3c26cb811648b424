/*
 * Handler signature for database change notifications, carrying plain EventArgs.
 */
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB
{
    public delegate void DatabaseChangedHandler(object sender, System.EventArgs e);
}
