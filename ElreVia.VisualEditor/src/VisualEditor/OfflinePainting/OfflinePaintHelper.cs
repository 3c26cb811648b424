/*
 * Chooses the painter for each element during offline rendering. Construction creates a painter
 * based on the generated assembly and an HTML5 painter that receives this helper. It then fills a
 * lookup of installed elements keyed by name and type name. PaintElement consults that lookup and
 * sends elements with an HTML5 identification to the HTML5 painter. All other elements go to the
 * generated painter, through the newest painter interface it implements. UpdatePaintCommand hands
 * a single replacement command to the renderer's paint cache.
 */
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualElemRepository;
using PELTELOR.ElreVia.VisualPaintCommands;

namespace PELTELOR.ElreVia.VisualEditor.OfflinePainting
{
    internal class OfflinePaintHelper: IPaintHelper
    {
        private IVisualElementPainter _painter;
        /// <summary>
        /// Null when the painter does not implement IVisualElementPainter2; PaintElement then uses
        /// the older DrawElement that takes a type name and a description tree.
        /// </summary>
        private IVisualElementPainter2 _painter2;
        private IHtml5VisualElementPainter _htmlPainter = null;
        /// <summary>
        /// Keys are the name and the type name joined by a tab. The dictionary stays null if the
        /// repository's installed-element list was null when the fill ran.
        /// </summary>
        private Dictionary<string, IVisualElementIdentification> _htVisuElementsOfCurrentProfile = null;
        private OfflineRenderer _offlineRenderer;

        public OfflinePaintHelper(int nProjectHandle, System.Guid gdVisu, IVisualElemTargetConstraint[] targetConstraints, OfflineRenderer offlineRenderer)
        {
            _offlineRenderer = offlineRenderer;
            _painter = new GeneratedAssemblyBasedOfflinePainter(nProjectHandle, gdVisu, targetConstraints);
            _painter2 = _painter as IVisualElementPainter2;
            // The HTML5 painter is created before the lookup is filled, which happens last in
            // construction.
            _htmlPainter = new OfflineHtml5Painter(nProjectHandle, gdVisu, this);
            FillVisuElementsHashtable();
        }

        /// <summary>
        /// Each call rebuilds the lookup from the repository's current list, clearing the old
        /// entries first; if the list is null, the existing lookup is left as it is.
        /// </summary>
        internal void FillVisuElementsHashtable()
        {
            if (APEnvironment.VisualElementRepository.AllInstalledElements != null)
            {
                IVisualElementIdentification[] ids = APEnvironment.VisualElementRepository.AllInstalledElements;
                if (_htVisuElementsOfCurrentProfile == null)
                {
                    _htVisuElementsOfCurrentProfile = new Dictionary<string, IVisualElementIdentification>();
                }
                else
                {
                    _htVisuElementsOfCurrentProfile.Clear();
                }
                if (ids != null)
                {
                    foreach (IVisualElementIdentification elementIdentification in ids)
                    {
                        // Example: name "Button" with type name "T" gives the key "Button\tT".
                        // PaintElement builds its key in the same format from ElementName and
                        // TypeName.
                        string idString = string.Format("{0}\t{1}", elementIdentification.Name, elementIdentification.TypeName);

                        // Protection against duplicates
                        // Illegal however exist for example when several installations
                        // share the same Components\VisualElements folder
                        if (!_htVisuElementsOfCurrentProfile.ContainsKey(idString))
                        {
                            _htVisuElementsOfCurrentProfile.Add(idString, elementIdentification);
                        }
                    }
                }
            }
        }

        public IOfflinePaintCommandStream PaintElement(IVisualElem elem, SizeF scalingFactors)
        {
            if (elem == null)
                throw new System.ArgumentNullException("elem");

            // Check if the element has a HTML5 presentation
            string idString = string.Format("{0}\t{1}", elem.ElementName, elem.TypeName);


            IVisualElementIdentification elemIdent;
            // Only elements found in the lookup whose identification implements
            // IHtml5VisualElementIdentification go to the HTML5 painter; everything else falls
            // through to the generated painter.
            if (_htVisuElementsOfCurrentProfile.TryGetValue(idString, out elemIdent))
            {
                IHtml5VisualElementIdentification html5Ident = elemIdent as IHtml5VisualElementIdentification;
                if (html5Ident != null)
                {
                    if (_htmlPainter != null)
                    {
                        return _htmlPainter.DrawElement(elem, html5Ident);
                    }
                }
            }

            // No HTML5 presentation for this element
            if (_painter2 != null)
            {
                // The newest interface is tried first: IVisualElementPainter5 receives the scaling
                // factors, while a plain IVisualElementPainter2 draws without them.
                if (_painter2 is IVisualElementPainter5)
                {
                    return ((IVisualElementPainter5)_painter2).DrawElement(elem, scalingFactors);
                }
                else
                {
                    return _painter2.DrawElement(elem); //fall back for dlls old API
                }
            }
            else
            {
                // Painters without IVisualElementPainter2 receive only the type name and the
                // description tree.
                return _painter.DrawElement(elem.TypeName, elem.DescriptionTree);
            }
        }

        public void UpdatePaintCommand(IVisualElem elem, IVisualPaintCommand paintCommand)
        {
            // The command is wrapped in a one-entry stream so the renderer can invalidate and
            // replace its cached paint output for elem.
            _offlineRenderer.InvalidateAndUpdatePaintCache(elem, new OfflinePaintCommandStream(new[] {paintCommand}));
        }
    }
}
