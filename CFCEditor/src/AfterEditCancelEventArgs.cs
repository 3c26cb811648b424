/*
 * Declares the handler signature for events carrying AfterEditCancelEventArgs.
 */
using System;

namespace PELTELOR.ElreVia.CFCEditor {
    public delegate void AfterEditCancelEventHandler(Object sender, AfterEditCancelEventArgs e);
}
