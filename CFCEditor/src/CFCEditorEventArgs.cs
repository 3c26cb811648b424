/*
 * Declares the delegate signatures the editor uses for attribute changes, shadow item creation,
 * moved items, item text changes, selected page changes and finished edits.
 */
using System;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.CFCEditor {
	/// <summary>
	/// Takes plain EventArgs, so handlers learn that attributes changed but not which ones.
	/// </summary>
	public delegate void AttributsChangedEventHanlder(Object sender,EventArgs e);

    #region ShadowItemCreated

    public delegate void ShadowItemCreatedEventHandler(Object sender, ShadowItemEventArgs e);

    #endregion

    #region CFCItemsMoved
    /// <summary>
    /// Event handler for the CFCItemsMoved event.
    /// </summary>
    public delegate void CFCItemsMovedEventHandler(Object sender, PELTELOR.ElreVia.CFCEditor.CFCItemsMovedEventArgs e);
    #endregion

    #region CFCItemTextChanged
    /// <summary>
    /// Event handler for the CFCItemTextChanged event.
    /// </summary>
    public delegate void CFCItemTextChangedEventHandler(Object sender, PELTELOR.ElreVia.CFCEditor.CFCItemTextChangedEventArgs e);
    #endregion

    #region SelectedPageIdChanged

    public delegate void SelectedPageIdChangedEventHandler(Object sender, SelectedPageChangedEventArgs e);

    #endregion

    #region EditDone
    /// <summary>
    /// Takes plain EventArgs, so the event only signals that an edit finished, with no details.
    /// </summary>
    public delegate void EditDoneEventHandler(Object sender, EventArgs e);
    #endregion
}
