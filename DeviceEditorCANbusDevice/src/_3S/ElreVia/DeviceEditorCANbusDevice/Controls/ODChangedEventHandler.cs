/*
 * Delegate signature taking a sender and plain EventArgs, so no extra payload is carried.
 */
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    public delegate void ODChangedEventHandler(object sender, EventArgs e);
}
