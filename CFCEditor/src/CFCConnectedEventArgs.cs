/*
 * Declares the handler signature for events carrying CFCConnectedEventArgs.
 */
using System;

namespace PELTELOR.ElreVia.CFCEditor {
	public delegate void CFCConnectedEventHandler(Object sender, CFCConnectedEventArgs e);
}
