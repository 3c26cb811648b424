using PELTELOR.ElreVia.Core.Objects;


namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// These sizing estimates serve as averages for presizing generated code. For example, 5 hotkey
    /// inputs at 1000 characters each predict 5000 characters.
    /// </summary>
    public static class Heuristics
    {
        /// <summary>
        /// Each n-th element in visu is a frame.
        /// </summary>
        public const int EachNthElementIsAFrame = 20;

        /// <summary>
        /// Average length of a statement in characters.
        /// </summary>
        public const int AvgStatementLength = 200;

        /// <summary>
        /// Average lenght of a declaration in characters.
        /// </summary>
        public const int AvgVarDeclarationLength = 100;

        /// <summary>
        /// Average length of a pragma inside a declaration line.
        /// </summary>
        public const int AvgAttributeLength = 60;

        /// <summary>
        /// Average error message length in chars.
        /// </summary>
        public const int AvgErrorMessageLength = 150;

        public const int AvgNamespacePartLength = 20;

        public const int AvgElementInfoCodePerElement = 500;

        /// <summary>
        /// This means 90 of every 100 elements, so 200 elements are estimated to contain 180
        /// rectangular ones.
        /// </summary>
        public const int AvgRectangularElemenstPerHundred = 90;

        /// <summary>
        /// Each n-th element in visu is a group.
        /// </summary>
        public const int EachNthElementIsAGroup = 20;

        /// <summary>
        /// Predicted count of characters per single hotkey input configuration.
        /// </summary>
        public const int AvgCodeCharsPerHotkeyInput = 1000;
    }
}
