namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>
    /// The part of a page that an element stands in: the body, the left or right column, (for
    /// input and output elements) the column of their kind, or the head or foot row. Several names stand for one part.
    /// </summary>
    public enum PageArea
    {
        None = 0,
        Page = 1,
        Header = Page,
        Content = Page,
        HeaderMargin = Page,
        Left = 2,
        LeftColumn = Left,
        LeftMargin = Left,
        MarginLeft = Left,
        Right = 3,
        RightColumn = Right,
        RightMargin = Right,
        MarginRight = Right,
        RightBorder = Right,
        Input = 4,
        EnableInput = Input,
        Output = 5,
        /// <summary>Free text outside the page's parts (the editor lays it out as an element of no part).</summary>
        FreeText = 6,
        /// <summary>The head and foot rows of a page (the editor sizes their elements to the page's margin).</summary>
        PageHead = 7,
        PageFoot = 8
    }
}
