using System;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>
    /// Stores InformationContainers in instance variables.
    /// </summary>
    /// <remarks>OPTIMIZED FDR 5135603</remarks>
    internal class FCursorsDrawInfo
    {
        public FCursorsDrawInfo(Pair<FCursorDrawInfo, FCursorDrawInfo>? cursors, string stDiff)
        {
            // With no cursor pair, both cursors stay null but the difference string is still
            // stored.
            if (cursors != null)
            {
                // A lone second cursor is shown as the first. A pair (null, B) gives FirstCursor B
                // and SecondCursor B, so both refer to the same info.
                FirstCursor = cursors.Value.first ?? cursors.Value.second;
                SecondCursor = cursors.Value.second;
            }
            DiffString = stDiff;
        }

        /// <summary>
        /// Returns the first fCursor.
        /// </summary>
        public FCursorDrawInfo FirstCursor { get; private set; }
        /// <summary>
        /// Returns the difference value string.
        /// </summary>
        public string DiffString { get; private set; }
        /// <summary>
        /// Returns the second fCursor.
        /// </summary>
        public FCursorDrawInfo SecondCursor { get; private set; }
    }

    /// <summary>
    /// Stores information about the value of an fCursor for drawing in the corresponding textbox
    /// </summary>
    /// <remarks>OPTIMIZED FDR 5135603</remarks>
    internal class FCursorDrawInfo
    {
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public FCursorDrawInfo(String stValue, bool bSelected)
        {
            Value = stValue;
            Selected = bSelected;
        }

        /// <summary>
        /// Returns the string representation of the value.
        /// </summary>
        public String Value { get; private set; }
        /// <summary>
        /// Gets a value indicating whether this signal has been selected by the FCursors.
        /// </summary>
        public Boolean Selected { get; private set; }
    }
}
