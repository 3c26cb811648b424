/*
 * Declares the handler for message-modification events, which carry only plain EventArgs.
 */
using System;

namespace PELTELOR.ElreVia.CFCEditor {
    public delegate void MessagesModifiedEventHandler(Object sender, EventArgs e);
}
