using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualPaintCommands;

namespace PELTELOR.ElreVia.VisualEditor
{
    /// <summary>Paints a visualisation without a controller: in the editor and as a preview.</summary>
    public interface IOfflineEditorRenderer
    {
        /// <summary>The visualisation to paint (the object of the meta object).</summary>
        void Initialize(IMetaObject metaObjectToVisual);

        void Paint(Graphics g);
    }

    public interface IOfflineEditorRenderer2 : IOfflineEditorRenderer
    {
        /// <summary>A background colour that wins over the style's (null: none).</summary>
        void SetOverrideBackgroundColor(Color? c);

        /// <summary>Paints the visualisation scaled into the rectangle, without the editor's target frame and grid.</summary>
        void PaintScaled(Graphics g, Rectangle rect);
    }

    /// <summary>The renderer that a preview creates by its type (APEnvironment.CreateOfflineRenderer).</summary>
    public interface IVisualizationRenderer : IOfflineEditorRenderer2
    {
    }

    /// <summary>A renderer that knows which visualisation it paints from the top, so that a frame showing it is found out.</summary>
    public interface IVisuUsageChecker
    {
        Guid RootVisuParentObjectGuid { get; }
    }

    [Flags]
    public enum SpecialPaintMode
    {
        PaintDefault = 0,
        PreElementPaint = 1,
        ProhibitDefaultPaint = 2,
        PostElementPaint = 4
    }

    /// <summary>An element that paints itself before, instead of or after its paint commands.</summary>
    public interface IVisualElemSpecialPainting
    {
        SpecialPaintMode PaintMode { get; }

        void Paint(SpecialPaintMode mode, Graphics g);
    }

    namespace OfflinePainting
    {
        /// <summary>Gives the paint commands of an element, choosing its painter.</summary>
        public interface IPaintHelper
        {
            IOfflinePaintCommandStream PaintElement(IVisualElem elem, SizeF scalingFactors);

            /// <summary>A painter that paints later hands its command on here.</summary>
            void UpdatePaintCommand(IVisualElem elem, IVisualPaintCommand paintCommand);
        }

        /// <summary>Paints an element from its type and description tree.</summary>
        public interface IVisualElementPainter
        {
            IOfflinePaintCommandStream DrawElement(string stTypeName, ITypeNodeTree descriptionTree);
        }

        public interface IVisualElementPainter2 : IVisualElementPainter
        {
            IOfflinePaintCommandStream DrawElement(IVisualElem elem);
        }

        public interface IVisualElementPainter5 : IVisualElementPainter2
        {
            IOfflinePaintCommandStream DrawElement(IVisualElem elem, SizeF scalingFactors);
        }

        /// <summary>Paints an element that an HTML5 control presents.</summary>
        public interface IHtml5VisualElementPainter
        {
            IOfflinePaintCommandStream DrawElement(IVisualElem elem, VisualElemRepository.IHtml5VisualElementIdentification htmlVisualElementIdentification);
        }
    }
}
