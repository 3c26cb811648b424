/*
 * Holds the persisted frame choice for the two non-global assignment modes. For local assignment
 * it keeps a frame element and a selected index, and for step-local assignment a frame element and
 * an action. Each class exposes its fields through the matching selection-change interface. The
 * attributes on each field name its stored key and the storage version it belongs to.
 */
using System;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElem
{
	/// <summary>
	/// Stores the type of selection for locally assigning one or more frames
	/// </summary>
	[TypeGuid("{5AAFF85C-800D-4B11-A6BA-9C95533622A4}")]
	[StorageVersion("3.3.0.0")]
	public class SelectedFrameInfo : GenericObject2, ILocalFrameSelectionChange
	{
        /// <summary>
        /// Guid.Empty, together with -1 in selectedindex, is the "nothing selected" state that
        /// Valid tests and Invalidate restores.
        /// </summary>
        [DefaultSerialization("SelectedFrame")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        public Guid guidFrameElement = Guid.Empty;

        [DefaultSerialization("Selection")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        public int selectedindex = -1;

        // Properties
        public bool Valid
        {
            get
            {
                // Both parts must be set. A frame GUID with index 0 is valid, while any frame with
                // index -1, or index 0 with an empty GUID, is not.
                return guidFrameElement != Guid.Empty && selectedindex != -1;
            }
        }

        /// <summary>
        /// Returns the object to the state of a fresh instance, after which Valid is false.
        /// </summary>
        public void Invalidate()
        {
            guidFrameElement = Guid.Empty;
            selectedindex = -1;
        }

        #region ILocalFrameSelectionChange Members

        public System.Guid FrameElement
        {
            get
            {
                return guidFrameElement;
            }
            set
            {
                guidFrameElement = value;
            }
        }

        public int SelectedIndex
        {
            get
            {
                return selectedindex;
            }
            set
            {
                selectedindex = value;
            }
        }

        

		#endregion
	}

    /// <summary>
    /// Stores the type of selection for step-locally assigning one or more frames
    /// </summary>
    [TypeGuid("{836B77D9-11B4-4920-B77B-33A71B2B2F4E}")]
    [StorageVersion("3.5.14.0")]
    public class SelectedStepFrameInfo : GenericObject2, IStepLocalFrameSelectionChange
    {

        /// <summary>
        /// Uses the same stored key "SelectedFrame" as the local class, but this class has its own
        /// type GUID and storage version 3.5.14.0.
        /// </summary>
        [DefaultSerialization("SelectedFrame")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.5.14.0")]
        private Guid _guidFrameElement = Guid.Empty;

        /// <summary>
        /// The storage default is _Undef, meaning no action has been chosen. Unlike the frame GUID,
        /// this field is marked for copying rather than reference on duplication.
        /// </summary>
        [DefaultSerialization("SelectedAction")]
        [DefaultDuplication(DuplicationMethod.Copy)]
        [StorageVersion("3.5.14.0")]
        [StorageDefaultValue(EStepLocalFrameSelectionAction._Undef)]
        EStepLocalFrameSelectionAction _selectedAction;
        #region IStepLocalFrameSelectionChange Members

        public System.Guid FrameElement
        {
            get
            {
                return _guidFrameElement;
            }
            set
            {
                _guidFrameElement = value;
            }
        }

        public EStepLocalFrameSelectionAction SelectedAction
        {
            get
            {
                return _selectedAction;
            }
            set
            {
                _selectedAction = value;
            }
        }

		#endregion
	}
}
