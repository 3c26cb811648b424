// Stand-in for a project's page as the IEC code converter (not in the tree) generates it from a visualisation: a page on
// the element library's page base (034's VisualisationElement) holding the elements that it is given, which it hands the
// cycle's calls and the client's input events on to, registered with the visu manager as a generated page's registration does.
using System.Collections.Generic;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;

namespace ElreVia.VisualEditorCommands
{
    public class ElementPage : VisualisationElement
    {
        private readonly string _stName;
        private readonly List<IVisualElementIEC> _elements = new List<IVisualElementIEC>();

        public ElementPage(string stName, IGlobalContext context) : base(context)
        {
            _stName = stName;
        }

        /// <summary>Adds the element to the page and initialises it with the page as its parent.</summary>
        public void Add(IVisualElementIEC element, IGlobalContext context)
        {
            _elements.Add(element);
            element.Initialize(this, context);
        }

        /// <summary>Registers the page with the visu manager, as the generated registration of a page does.</summary>
        public void Register(IGlobalContext context)
        {
            // The elements' numbers (the numbering request that a group hands its children), after the page's own as in
            // GetUpdateRects: an element with an input hands its events to the input only under its number.
            ((__GlobalContext)context).Visuelembase.Visu_FctAssignElemNumbers(_elements.ToArray(), (short)_elements.Count, 1, context);
            ((__GlobalContext)context).Visuelembase.Commands.Component.RegisterVisu(this, context);
        }

        public override IVisualElementIEC[] GetElementArray(ShortWrapper count, IGlobalContext GlobalContext)
        {
            count.value = (short)_elements.Count;
            return _elements.ToArray();
        }

        public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
        {
            foreach (IVisualElementIEC element in _elements)
            {
                // The client's memory that the runtime asks of the elements that declare it (the alarm table counts its
                // row slots there); no interface of 032 names the method.
                element.GetType().GetMethod("GetAdditionalClientDataSize")?.Invoke(element, new object[] { GlobalContext });
                element.SetClientData(clientData, GlobalContext);
            }
            return false;
        }

        public override bool Update(IGlobalContext GlobalContext)
        {
            foreach (IVisualElementIEC element in _elements)
                element.Update(GlobalContext);
            return false;
        }

        /// <summary>Asks each element for the areas that it repaints, under the element numbers after the page's own (as a
        /// group numbers its children).</summary>
        public override bool GetUpdateRects(short index, IGlobalContext GlobalContext)
        {
            for (int i = 0; i < _elements.Count; i++)
                _elements[i].GetUpdateRects((short)(index + i + 1), GlobalContext);
            return false;
        }

        public override bool Paint(long flags, IGlobalContext GlobalContext)
        {
            foreach (IVisualElementIEC element in _elements)
                element.Paint(flags, GlobalContext);
            return false;
        }

        /// <summary>Hands the client's event to the elements, the topmost first, until one takes it (as a group hands it to its children).</summary>
        public override bool HandleInput(IVisuStructEvent inputEvent, IGlobalContext GlobalContext)
        {
            for (int i = _elements.Count - 1; i >= 0; i--)
            {
                if (_elements[i].HandleInput(inputEvent, GlobalContext))
                    return true;
            }
            return false;
        }

        public override IVisuTextTranslator GetTranslator(IGlobalContext GlobalContext)
        {
            return ((__GlobalContext)GlobalContext).Visuelembase.Commands.Frames;
        }

        public override string GetName(bool qualified, IGlobalContext GlobalContext)
        {
            return _stName;
        }
    }
}
