/*
 * Declares the delegate types of the FDT integration's events. The state, parameter,
 * editor-closed, parameter-transfer and catalogue-update events carry FDT argument types, and the
 * installed-DTMs change carries plain EventArgs.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
    using System;

    public delegate void DtmStateChangedEventHandler(object sender, FdtEventArgs e);

    public delegate void DtmParamChangedEventHandler(object sender, FdtEventArgs e);

    public delegate void DtmEditorClosedEventHandler(object sender, FdtEventArgs e);

    public delegate void DtmParameterTransferEventHandler(object sender, FdtResultEventArgs e);

    public delegate void DtmFoundDuringCatalogUpdateEventHandler(object sender, FdtFoundDtmArgs e);

    public delegate void InstalledDtmsChangedEventHandler(object sender, EventArgs e);
}
