/*
 * Defines the toolbox item kinds and a one-byte set of point flags that combine connection sides,
 * joint states and obstacle states.
 */
namespace PELTELOR.ElreVia.CFCEditor {
    #region enum KindOfToolBoxItem
    public enum KindOfToolBoxItem
    {
        None = 0,
        Pointer,
        Page,
        Input,
        Output,
        Box,
        Jump,
        Label,
        Return,
        Composer,
        Selector,
        Comment,
        InputPin,
        OutputPin,
        SourceConnectionMark,
        SinkConnectionMark,
    }
    #endregion

    #region enum PointFlags
    /// <summary>
    /// Each named value is a single bit, so values combine: a point connected left and right holds
    /// 0x05.
    /// </summary>
    [System.Flags]
    internal enum PointFlags : byte
    {
        None = 0,

        ConnectedToTheLeft = 0x01,
        ConnectedToTheTop = 0x02,
        ConnectedToTheRight = 0x04,
        ConnectedToTheBottom = 0x08,

        ConnectionMask = ConnectedToTheLeft | ConnectedToTheTop | ConnectedToTheRight | ConnectedToTheBottom,

        /// <summary>
        /// Test with a bitwise AND: any nonzero result against this mask means a left or right
        /// connection.
        /// </summary>
        HorizontalConnectionMask = ConnectedToTheLeft | ConnectedToTheRight,
        VerticalConnectionMask = ConnectedToTheTop | ConnectedToTheBottom,

        Joint = 0x10,
        JointCandidate = 0x20,

        Obstacle = 0x40,
        TempObstacle = 0x80
    }
    #endregion
}
