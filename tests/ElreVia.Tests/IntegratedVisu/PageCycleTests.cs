using System.Drawing;
using System.Reflection;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.Core.Visualization;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.VisuGenerated;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// A visualisation cycle as the host runs it: a project's page (built, as the generated pages are, on the library's page
    /// base) holding one rectangle made by the element factory, registered with the visu manager, cycles of the instance,
    /// and the paint commands drawn by the host stand-in.
    /// </summary>
    public class PageCycleTests
    {
        /// <summary>The project's page: the page base with its one element.</summary>
        private class Page : G.visuelembase.VisualisationElement
        {
            private readonly IVisualElementIEC[] _elements;

            public Page(IVisualElementIEC element, IGlobalContext context) : base(context)
            {
                _elements = new[] { element };
            }

            public override IVisualElementIEC[] GetElementArray(ShortWrapper count, IGlobalContext GlobalContext)
            {
                count.value = (short)_elements.Length;
                return _elements;
            }

            public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
            {
                foreach (IVisualElementIEC element in _elements)
                    element.SetClientData(clientData, GlobalContext);
                return false;
            }

            public override bool Update(IGlobalContext GlobalContext)
            {
                foreach (IVisualElementIEC element in _elements)
                    element.Update(GlobalContext);
                return false;
            }

            public override bool Paint(long flags, IGlobalContext GlobalContext)
            {
                foreach (IVisualElementIEC element in _elements)
                    element.Paint(flags, GlobalContext);
                return false;
            }

            public override IVisuTextTranslator GetTranslator(IGlobalContext GlobalContext)
            {
                return ((G.__GlobalContext)GlobalContext).Visuelembase.Commands.Frames;
            }

            public override string GetName(bool qualified, IGlobalContext GlobalContext)
            {
                return "Page";
            }
        }

        [Fact]
        public void TheCycleDrawsThePagesRectangleInItsFillColour()
        {
            VisualizationHost host = new VisualizationHost();
            __VisualizationInstanceClass instance = (__VisualizationInstanceClass)typeof(VisualizationHost)
                .GetField("_instance", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(host);
            G.__GlobalContext context = (G.__GlobalContext)instance.GlobalContext;
            G.visuelems.VisualElement rectangle = (G.visuelems.VisualElement)new __VisuElementFactory().CreateElement("visufbelemsimple", context);
            rectangle.GeometryData.X = 100;
            rectangle.GeometryData.Y = 50;
            rectangle.GeometryData.Extra1 = 200;
            rectangle.GeometryData.Extra2 = 100;
            rectangle.ValueSnapshot.NormalColors.PrimaryColor = 0xFF0000FFL;
            rectangle.ValueSnapshot.NormalColors.SecondaryColor = 0xFFFF0000L;
            Page page = new Page(rectangle, context);
            rectangle.Initialize(page, context);
            context.Visuelembase.Commands.Component.RegisterVisu(page, context);
            for (int i = 0; i < 5; i++)
                host.RunCycle();
            Assert.Equal(Color.Red.ToArgb(), host.Picture.GetPixel(200, 100).ToArgb());
            Assert.Equal(Color.White.ToArgb(), host.Picture.GetPixel(50, 25).ToArgb());
        }
    }
}
