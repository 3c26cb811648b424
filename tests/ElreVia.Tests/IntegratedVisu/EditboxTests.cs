using System.Collections;
using PELTELOR.ElreVia.Core.Visualization;
using PELTELOR.ElreVia.VisuGenerated;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using ElreVia.VisualEditorCommands;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// A value typed at a text field through the edit box: the element's input (key 2831247615, a VisuFbInputBase) hands a
    /// click to its input delegate, the page's input code that the IDE generates; this one binds the client's edit box input
    /// to the variable and the element (SetVariables, SetCallingElement), the host opens an edit box on it, the keys type
    /// into it, Enter sends the text back (the ako event) and HandleEditboxResult writes it.
    /// </summary>
    public class EditboxTests
    {
        private readonly VisualizationHost _host = new VisualizationHost();
        private G.__GlobalContext Context => (G.__GlobalContext)_host.GlobalContext;

        private void Cycles(int nCount)
        {
            for (int i = 0; i < nCount; i++)
                _host.RunCycle();
        }

        /// <summary>The width of the dark pixels inside the field (100, 50, 200 x 30): its text.</summary>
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

        /// <summary>The page's input code for "write a variable" on a click (the IDE generates it as the inputs block).</summary>
        private class WriteVariableInput : IInputDelegate
        {
            public G.visuelemswincontrols.TextFieldElement Field;
            public G.__GlobalContext Context;
            public bool VariableFirst;

            public void ExecuteMouseClick(IVisuStructClientData clientData, IVisuStructPoint position, int elementId)
            {
                G.visuelembase.EditboxElement editBox = ((G.visuelembase.ClientData2)clientData).InputData.EditboxInput;
                // The element (its rectangle and font) and the variable (its text as "%s" formats it), in either order.
                if (VariableFirst)
                    editBox.SetVariables(Field, "PLC_PRG.nValue", null, null, Context);
                editBox.SetCallingElement(Field, Context);
                if (!VariableFirst)
                    editBox.SetVariables(Field, "PLC_PRG.nValue", null, null, Context);
            }

            public void ExecuteMouseDblClick(IVisuStructClientData clientData, IVisuStructPoint position, int elementId) { }
            public void ExecuteMouseDown(IVisuStructClientData clientData, IVisuStructPoint position, int elementId) { }
            public void ExecuteMouseUp(IVisuStructClientData clientData, IVisuStructPoint position, int elementId) { }
            public void ExecuteMouseMove(IVisuStructClientData clientData, IVisuStructPoint position, int elementId) { }
            public void ExecuteMouseEnter(IVisuStructClientData clientData, int elementId) { }
            public void ExecuteMouseLeave(IVisuStructClientData clientData, int elementId) { }
            public void ExecuteDialogClosed(int elementId) { }
            public void ExecuteLooseCapture(int elementId) { }
            public long GetElementInfo(IVisuStructClientData clientData, int elementId) => 0;
        }

        [Fact]
        public void ATextFieldClickedOpensTheEditBoxAndTheTypedValueReachesItsVariable() => TypeAtField(false);

        /// <summary>Bound variable first: BindElement reads the "%s" caption's token and keeps the variable's text (Hk is "%t" only).</summary>
        [Fact]
        public void TheEditBoxBoundToTheVariableBeforeTheElementOpensWithItsText() => TypeAtField(true);

        private void TypeAtField(bool bVariableFirst)
        {
            _host.Variables["PLC_PRG.nValue"] = 7;
            G.visuelemswincontrols.TextFieldElement field = (G.visuelemswincontrols.TextFieldElement)new __VisuElementFactory().CreateElement("visufbelemtextfield", Context);
            G.visuinputs.VisuFbInputBase input = new G.visuinputs.VisuFbInputBase(Context);
            input.SetInputDelegate(new WriteVariableInput { Field = field, Context = Context, VariableFirst = bVariableFirst }, Context);
            // Place and size, the caption (a format), the text variable with its wTextVarValid 1, the input.
            Hashtable values = new Hashtable { { 1649127785L, 100 }, { 357335551L, 50 }, { 2422045748L, 200 }, { 2134141914L, 30 },
                { 390574330L, "%s" }, { 2477733581L, "PLC_PRG.nValue" }, { 2589246937L, 1 }, { 2831247615L, input } };
            field.CreateAnimationInstances(values, Context);
            field.SetValuesGeneric(values);
            ElementPage page = new ElementPage("Page", Context);
            page.Add(field, Context);
            page.Register(Context);
            Cycles(3);
            int nWidth = TextWidth();
            _host.PostPointer(VisualizationHost.EventMouseDown, 150, 65);
            Cycles(2);
            _host.PostPointer(VisualizationHost.EventMouseUp, 150, 65);
            Cycles(3);
            // The host holds an edit box on the field with the variable's text.
            Assert.Equal("7", _host.EditBoxText);
            Assert.Equal(System.Drawing.Rectangle.FromLTRB(100, 50, 299, 79), _host.EditBoxArea);
            foreach (char cTyped in "42")
            {
                _host.PostKey(true, cTyped, false, false);
                _host.PostKeyText(cTyped);
                _host.PostKey(false, cTyped, false, false);
            }
            Assert.Equal("42", _host.EditBoxText);
            _host.PostKey(true, 13, false, false);
            Cycles(3);
            Assert.Equal(42, _host.Variables["PLC_PRG.nValue"]);
            Assert.Null(_host.EditBoxText);
            // The field draws the new value: two digits where one was.
            Assert.True(TextWidth() > nWidth + 3, TextWidth() + " " + nWidth);
        }
    }
}
