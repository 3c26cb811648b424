using System.Collections;
using PELTELOR.ElreVia.Core.Visualization;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using ElreVia.VisualEditorCommands;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// Keys typed at a text field through the host: key down and up (PostKey) and the typed character (PostKeyText,
    /// EventKind.KeyText), posted into the client's event queue as a user types.
    /// </summary>
    public class TextKeysTests
    {
        private readonly VisualizationHost _host = new VisualizationHost();
        private G.__GlobalContext Context => (G.__GlobalContext)_host.GlobalContext;

        private void Cycles(int nCount)
        {
            for (int i = 0; i < nCount; i++)
                _host.RunCycle();
        }

        private void Click(int nX, int nY)
        {
            _host.PostPointer(VisualizationHost.EventMouseDown, nX, nY);
            Cycles(2);
            _host.PostPointer(VisualizationHost.EventMouseUp, nX, nY);
            Cycles(3);
        }

        /// <summary>The width of the dark pixels inside the field (100, 50, 200 x 30): its text, with the caret in it.</summary>
        private int TextWidth()
        {
            int nLeft = int.MaxValue, nRight = int.MinValue;
            for (int x = 103; x < 297; x++)
                for (int y = 55; y < 75; y++)
                    if (_host.Picture.GetPixel(x, y).GetBrightness() < 0.5f)
                    {
                        nLeft = System.Math.Min(nLeft, x);
                        nRight = System.Math.Max(nRight, x);
                    }
            return nRight - nLeft;
        }

        [Fact]
        public void ATextFieldClickedTakesTheTypedKeysAndDrawsItsTextAroundTheCaret()
        {
            _host.Variables["PLC_PRG.sText"] = "Hello";
            _host.Variables["PLC_PRG.nCaret"] = 0f;
            // Place and size, the caption (a format), the text variable, its wTextVarValid 1 (TextVariableElement formats
            // the caption with the variable only with that bit, VariableNames.SwitchOne; else "%s" is drawn), the caret's
            // output variable (without one the field keeps no caret).
            Hashtable values = new Hashtable { { 1649127785L, 100 }, { 357335551L, 50 }, { 2422045748L, 200 }, { 2134141914L, 30 },
                { 390574330L, "%s" }, { 2477733581L, "PLC_PRG.sText" }, { 2589246937L, 1 }, { 905179711L, "PLC_PRG.nCaret" } };
            G.visuelemswincontrols.TextFieldElement field = (G.visuelemswincontrols.TextFieldElement)new __VisuElementFactory().CreateElement("visufbelemtextfield", Context);
            field.CreateAnimationInstances(values, Context);
            field.SetValuesGeneric(values);
            ElementPage page = new ElementPage("Page", Context);
            page.Add(field, Context);
            page.Register(Context);
            Cycles(3);
            int nWidth = TextWidth();
            // A click in the text's middle puts the caret after "He": the text is drawn in two segments around it (the
            // second where the first ended), as wide as before.
            Click(200, 60);
            Assert.Equal(3f, _host.Variables["PLC_PRG.nCaret"]);
            Assert.InRange(TextWidth(), nWidth - 3, nWidth + 3);
            G.visuelembase.ClientData2 data = (G.visuelembase.ClientData2)field.GetClientData(Context);
            foreach (char cTyped in "abc")
            {
                _host.PostKey(true, char.ToUpperInvariant(cTyped), false, false);
                _host.PostKeyText(cTyped);
                Cycles(2);
                // The client's record of its last input (ElementSnapshot.Capture) holds the typed character.
                Assert.Equal(32L, data.InputData.LastInputEvent.Kind);
                Assert.Equal((long)cTyped, data.InputData.LastInputEvent.FirstCode);
                _host.PostKey(false, char.ToUpperInvariant(cTyped), false, false);
                Cycles(1);
            }
            // No line of the field reads a typed character: its text stays its variable's. End (35, read on its release)
            // puts the caret after the fifth character; Enter (13) gives the focus back.
            Assert.Equal("Hello", _host.Variables["PLC_PRG.sText"]);
            _host.PostKey(false, 35, false, false);
            Cycles(2);
            Assert.Equal(6f, _host.Variables["PLC_PRG.nCaret"]);
            _host.PostKey(false, 13, false, false);
            Cycles(2);
            Assert.Null(Context.Visuelemswincontrols.ActiveWinControl);
        }
    }
}
