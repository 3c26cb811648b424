using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// A <see cref="CFCItemTextChangedEventArgs"/> is the argument passed to activated event handlers the text of an item changed.
    /// </summary>
    public class CFCItemTextChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Values are stored as passed, and none is checked for null.
        /// </summary>
        private ICFCItem _item;
        private string _text;
        private string _oldText;

        /// <summary>
        /// Creates a <see cref="CFCItemTextChangedEventArgs"/>.
        /// </summary>
        /// <param name="item">the instance whose text has changed</param>
        /// <param name="text">the new text</param>
        /// <param name="oldText">the old text</param>
        public CFCItemTextChangedEventArgs(ICFCItem item, string text, string oldText)
        {
            _item = item;
            _text = text;
            _oldText = oldText;
        }

        /// <summary>
        /// Gets the instance whose text has changed.
        /// </summary>
        public ICFCItem Item
        {
            get { return _item; }
        }

        /// <summary>
        /// Gets the new text.
        /// </summary>
        public string Text
        {
            get { return _text; }
        }

        /// <summary>
        /// Gets the old text.
        /// </summary>
        public string OldText
        {
            get { return _oldText; }
        }
    }

    /// <summary>
    /// A <see cref="ShadowItemEventArgs"/> is the argument passed to event handlers when a shadow item is added or removed.
    /// </summary>
    public class ShadowItemEventArgs : EventArgs
    {
        private ICFCItem _item;
        private bool _bLeft;

        /// <summary>
        /// Creates a <see cref="ShadowItemEventArgs"/>.
        /// </summary>
        /// <param name="item">the item</param>
        /// <param name="bLeft">true to indicate that the shadow item should be shown left of the owner item, false to indicate right of</param>
        public ShadowItemEventArgs(ICFCItem item, bool bLeft)
        {
            _item = item;
            _bLeft = bLeft;
        }

        /// <summary>
        /// Gets the item.
        /// </summary>
        public ICFCItem Item
        {
            get { return _item; }
        }

        /// <summary>
        /// Gets indication if the shadow item should be shown left or right of the owner item.
        /// </summary>
        public bool Left
        {
            get { return _bLeft; }
        }
    }

    /// <summary>
    /// A <see cref="SelectedPageChangedEventArgs"/> is the argument passed to activated event handlers when selection of document tab pages has changed.
    /// </summary>
    public class SelectedPageChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The array is stored and handed out by reference, so a change made by one handler is seen
        /// by later handlers and by the raiser.
        /// </summary>
        private int[] _selectedPageIndices;

        /// <summary>
        /// Creates a <see cref="SelectedPageChangedEventArgs"/>.
        /// </summary>
        /// <param name="selectedPageIndices">the indices of the selected tab pages, sorted ascending</param>
        public SelectedPageChangedEventArgs(int[] selectedPageIndices)
        {
            // No sorting happens here, so callers must pass indices already in ascending order.
            _selectedPageIndices = selectedPageIndices;
        }

        /// <summary>
        /// Gets the indices of the selected tab pages, sorted ascending.
        /// </summary>
        public int[] SelectedPageIndices
        {
            get { return _selectedPageIndices; }
        }
    }

    /// <summary>
    /// A <see cref="CFCItemsMovedEventArgs"/> is the argument passed to activated event handlers after some items were added, moved or removed.
    /// </summary>
    public class CFCItemsMovedEventArgs : EventArgs
    {
        /// <summary>
        /// Both guids stay Guid.Empty when the two-argument constructor is used. Empty then means
        /// no source or destination object was named.
        /// </summary>
        private Guid _guidSourceObj = Guid.Empty;
        private Guid _guidDestObj = Guid.Empty;
        private long[] _itemIds;
        private Point _offset;

        /// <summary>
        /// Creates a <see cref="CFCItemsMovedEventArgs"/>.
        /// </summary>
        /// <param name="itemIds">the IDs of the items</param>
        /// <param name="offset">the amount the items were moved</param>
        public CFCItemsMovedEventArgs(long[] itemIds, Point offset)
        {
            // The array is kept by reference. The offset is a Point and is copied by value.
            _itemIds = itemIds;
            _offset = offset;
        }

        /// <summary>
        /// Creates a <see cref="CFCItemsMovedEventArgs"/>.
        /// </summary>
        /// <param name="itemIds">the IDs of the items</param>
        /// <param name="offset">the amount the items were moved</param>
        public CFCItemsMovedEventArgs(Guid guidSourceObj, Guid guidDestObj, long[] itemIds, Point offset)
        {
            _guidSourceObj = guidSourceObj;
            _guidDestObj = guidDestObj;
            _itemIds = itemIds;
            _offset = offset;
        }

        /// <summary>
        /// Source object guid, or Guid.Empty when the two-argument constructor was used.
        /// </summary>
        public Guid GuidSourceObj
        {
            get { return _guidSourceObj; }
        }
        /// <summary>
        /// Destination object guid, following the same Guid.Empty rule as GuidSourceObj.
        /// </summary>
        public Guid GuidDestObj
        {
            get { return _guidDestObj; }
        }
        /// <summary>
        /// Gets the IDs of the items.
        /// </summary>
        public long[] ItemIds
        {
            get { return _itemIds; }
        }

        /// <summary>
        /// Gets the amount the items were moved.
        /// </summary>
        public Point Offset
        {
            get { return _offset; }
        }
    }

    /// <summary>
    /// A <see cref="CFCConnectedEventArgs"/> is the arguments passed to activated event handlers after a connection was added.
    /// </summary>
    public class CFCConnectedEventArgs : EventArgs
    {
        /// <summary>
        /// Either pin may be null, because the constructor does not check.
        /// </summary>
        private ICFCPin _sourcePin;
        private ICFCPin _destinationPin;

        /// <summary>
        /// Creates an <see cref="CFCConnectedEventArgs"/>.
        /// </summary>
        /// <param name="sourcePin">the source <see cref="ICFCPin"/></param>
        /// <param name="destinationPin">the destination <see cref="ICFCPin"/></param>
        public CFCConnectedEventArgs(ICFCPin sourcePin, ICFCPin destinationPin)
        {
            _sourcePin = sourcePin;
            _destinationPin = destinationPin;
        }

        /// <summary>
        /// Gets the source <see cref="ICFCPin"/>.
        /// </summary>
        public ICFCPin SourcePin
        {
            get { return _sourcePin; }
        }

        /// <summary>
        /// Gets the destination <see cref="ICFCPin"/>.
        /// </summary>
        public ICFCPin DestinationPin
        {
            get { return _destinationPin; }
        }
    }

    /// <summary>
    /// A <see cref="AfterEditCancelEventArgs"/> is the argument passed to activated event handlers before an in-place edit session is cancelled.
    /// </summary>
    public class AfterEditCancelEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Derives from CancelEventArgs, so Cancel starts false and a handler may set it. The
        /// pending text is the text held in the editor at that moment.
        /// </summary>
        private string _stPendingText;

        /// <summary>
        /// Creates a <see cref="AfterEditCancelEventArgs"/>.
        /// </summary>
        public AfterEditCancelEventArgs(string stPendingText)
        {
            _stPendingText = stPendingText;
        }

        /// <summary>
        /// Gets the pending text in the editor.
        /// </summary>
        public string PendingText
        {
            get { return _stPendingText; }
        }
    }

    /// <summary>
    /// A <see cref="InlineMonitoringEventArgs"/> is the argument passed to activated event handlers before/after an <see cref="WatchBox"/> probe was enabled/disabled.
    /// </summary>
    public class InlineMonitoringEventArgs : EventArgs
    {
        private WatchBox _watchBox;
        /// <summary>
        /// Creates a <see cref="InlineMonitoringEventArgs"/>.
        /// </summary>
        public InlineMonitoringEventArgs(WatchBox watchBox)
        {
            _watchBox = watchBox;
        }

        /// <summary>
        /// Gets the WatchBox passed to the constructor, which may be null.
        /// </summary>
        public WatchBox WatchBox
        {
            get { return _watchBox; }
        }
    }
}
