/*
 * Produces the offline paint command for elements that have an HTML5 presentation. The
 * three-argument constructor stores the project handle, visu guid and helper. It also obtains a
 * paint command factory and a native element visitor from APEnvironment. The parameterless
 * constructor leaves these fields null, so DrawElement depends on the full constructor.
 * DrawElement builds a JavaScript string from the element's native description and returns a
 * stream holding one HTML5 control command sized to the element's rectangle.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Diagnostics;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualElemRepository;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualPaintCommands;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.VisualEditor.OfflinePainting
{
    /// <summary>
    /// Painter for HTML5-based visualization elements
    /// </summary>
    [TypeGuid("{65E04EE9-2692-4F84-A06E-004F1305D07B}")]
    public class OfflineHtml5Painter : IHtml5VisualElementPainter
    {
        private Guid gdVisu;
        private int nProjectHandle;
        private IVisualPaintCommandFactoryEx3 pcf;
        private IPaintHelper paintHelper;
        private INativeElementVisitor nativeElementVisitor;

        /// <summary>
        /// Default constructor needed by component factory.
        /// </summary>
        public OfflineHtml5Painter()
        {
        }


        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="nProjectHandle">handle of project of the visu of the element to paint</param>
        /// <param name="gdVisu">guid of visu of the element to paint</param>
        /// <param name="paintHelper">Helper class needed for offline painting (identification of visualization elements).</param>
        public OfflineHtml5Painter(int nProjectHandle, System.Guid gdVisu, IPaintHelper paintHelper)
        {
            this.nProjectHandle = nProjectHandle;
            this.gdVisu = gdVisu;
            this.paintHelper = paintHelper;
            // The factory comes back typed as Ex2 and is cast to Ex3, because DrawElement calls
            // CreateDrawHTML5Control through Ex3. In debug builds the assert flags a factory that
            // lacks Ex3.
            IVisualPaintCommandFactoryEx2 r; 
            r = APEnvironment.CreateFirstVisualPaintCommandFactory();
            this.pcf = r as IVisualPaintCommandFactoryEx3;
            Debug.Assert(pcf != null, "pcf != null");
            this.nativeElementVisitor = APEnvironment.CreateNativeElementVisitor();
        }


        public IOfflinePaintCommandStream DrawElement(IVisualElem elem, IHtml5VisualElementIdentification htmlVisualElementIdentification)
        {
            string scriptToExecute = GetWrapperCalls(elem);
            Rectangle paintRect;
            paintRect = new Rectangle();
            // paintRect starts as an empty rectangle and GetRect fills it in through the ref
            // parameter.
            elem.GetRect(ref paintRect, true, true);
            // The returned stream wraps exactly one command: an HTML5 control covering the
            // element's rectangle.
            IVisualPaintCommand paintCommand = pcf.CreateDrawHTML5Control(paintRect, null);
            return new OfflinePaintCommandStream(new[] {paintCommand});
        }


        private string GetWrapperCalls(IVisualElem elem)
        {
            // A null element yields an empty string before the visitor is touched.
            if (elem == null)
                return "";

            ITypeNodeTree tree = elem.DescriptionTree;
            // CurrentElement must be set before Accept so the visitor walks this element's
            // description tree; the description is only read after the walk.
            nativeElementVisitor.CurrentElement = elem;
            tree.Accept(nativeElementVisitor);
            INativeElementDescription nativeElementDescription = nativeElementVisitor.GetNativeElementDescription(elem);
            string initMethodsCalls = "";
            if (nativeElementDescription != null)
            {

                foreach (var method in nativeElementDescription.InitMethods)
                {
                    // Init methods whose names start with m_StaticPosition or m_StaticCenter are
                    // skipped. Every other init method becomes one call that passes only its first
                    // parameter.
                    if (!method.Name.StartsWith("m_StaticPosition") && !method.Name.StartsWith("m_StaticCenter"))
                    {
                        Debug.Assert(method.Parameters.Count() != 0, "method.Parameters.Count() != 0");
                        
                                // Example: a method "a.b" with first parameter 5 gives
                                // "try{element.a().b(5)} catch (err) { console.log(err);};". Each
                                // call is wrapped separately, so a failing call is logged and the
                                // later calls still run.
                                initMethodsCalls +=
                                    string.Format(
                                        "try{{element.{0}({1})}} catch (err) {{ console.log(err);}};", ParseName(method.Name),
                                        method.Parameters.ElementAt(0)); 
                        }
                }
            }
            // The script creates the element from the factory named after ElementName and appends
            // its DOM node to document.body. It then runs the init calls and finally a guarded
            // singlePaint.
            return
                string.Format(
                    "var element = {0}ElementFactory.createElement();var domNode = element.getDOMNode();var parent = document.body;parent.appendChild(domNode);{1}; try {{element.singlePaint(); }} catch (err) {{console.log(err);}}",
                    elem.ElementName, initMethodsCalls);
        }

        private string ParseName(string stName)
        {
            // Every dot becomes "().", turning a dotted path into chained calls: "Style.Color"
            // gives "Style().Color".
            return stName.Replace(".", "().");
        }
    }
}
