namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An element list that carries the background of its visualisation.</summary>
    public interface IVisualElemList3 : IVisualElemList
    {
        IBackgroundSettings Background { get; }
    }

    /// <summary>The background of a visualisation: a colour and a bitmap of an image pool.</summary>
    public interface IBackgroundSettings
    {
        bool UseBackgroundBitmap { get; }

        string BackgroundBitmapId { get; }

        bool UseBackgroundColor { get; }

        int BackgroundColor { get; }
    }

    /// <summary>A background whose colour may be named by a style entry.</summary>
    public interface IBackgroundSettings2 : IBackgroundSettings
    {
        /// <summary>The style entry that names the colour (see NamedColorHelper), or null.</summary>
        object[] NamedBackgroundColor { get; }
    }
}
