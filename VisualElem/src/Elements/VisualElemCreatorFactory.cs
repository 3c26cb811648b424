/*
 * Builds element creators of three kinds that share one base. One copies a generic template
 * element. One makes elements of a named type with a position and optional text. One makes frame
 * elements with a contained visualization and interface assignments. Callers set a creator's
 * properties and call AddComplexInput, then call CreateVisualElement. That method lets the
 * subclass build the element, then gives it a fresh identity and the toggle inputs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>Makes element creators: copies of a template element, elements of a type, or frames at a place.</summary>
    [TypeGuid("{C089B9CC-F170-4570-8EC0-F6ACF1116D4C}")]
    public class VisualElemCreatorFactory : IVisualElemCreatorFactory
    {
        /// <summary>Gives each element that it makes the complex inputs added to it.</summary>
        private abstract class Creator : IVisualElemCreator2
        {
            /// <summary>
            /// Kept in the order they were added. Only the toggle creators among them reach the
            /// element.
            /// </summary>
            private readonly List<IComplexInputCreator> _inputs = new List<IComplexInputCreator>();

            public void AddComplexInput(IComplexInputCreator complexInputCreator)
            {
                _inputs.Add(complexInputCreator);
            }

            public IVisualElem CreateVisualElement(string stInstanceName)
            {
                GenericVisualElem elem = Create(stInstanceName);
                // A new Guid is made on every call, so two elements created by the same creator
                // never share an identification.
                elem.Identification = Guid.NewGuid();
                // The inputs are keyed by implementation name. For toggles from
                // ComplexInputCreatorFactory the key is always TOGGLE, so when two are added the
                // later one's variable wins. Inputs that are not toggles are ignored.
                foreach (IToggleCreator toggle in _inputs.OfType<IToggleCreator>())
                    elem.ToggleInputs[toggle.ImplementationName] = toggle.Variable;
                return elem;
            }

            protected abstract GenericVisualElem Create(string stInstanceName);
        }

        private class TypeCreator : Creator, IRectangularElementCreator, ITextElementCreator
        {
            private readonly string _stTypeName;

            public TypeCreator(string stTypeName)
            {
                _stTypeName = stTypeName;
            }

            public Rectangle Position { get; set; }

            /// <summary>A generic element turns about the middle of its place; it keeps no other centre.</summary>
            public Point Center { get; set; }

            public string Text { get; set; }

            protected override GenericVisualElem Create(string stInstanceName)
            {
                GenericVisualElem elem = new GenericVisualElem(_stTypeName, stInstanceName);
                // Position is an empty rectangle at the origin unless the caller sets it first.
                elem.SetRect(Position.X, Position.Y, Position.Width, Position.Height);
                // Nothing is done for the text when Text is null.
                if (Text != null)
                    elem.GetVisualElemMember("Text", true, Text);
                return elem;
            }
        }

        private class TemplateCreator : Creator
        {
            private readonly GenericVisualElem _template;

            public TemplateCreator(GenericVisualElem template)
            {
                _template = template;
            }

            protected override GenericVisualElem Create(string stInstanceName)
            {
                // Copies only the template's type, rectangle and points; nothing else of the
                // template is copied here. The points array is cloned, so changing the copy's
                // points leaves the template's points as they are.
                GenericVisualElem elem = new GenericVisualElem(_template.TypeName, stInstanceName);
                elem.SetRect(_template.Rect.X, _template.Rect.Y, _template.Rect.Width, _template.Rect.Height);
                elem.Points = (Point[])_template.Points.Clone();
                return elem;
            }
        }

        private class FrameCreator : Creator, IFrameCreator2
        {
            private readonly Rectangle _rect;

            public FrameCreator(Rectangle rect)
            {
                _rect = rect;
            }

            public string ContainedVisu { get; set; }

            /// <summary>
            /// Keys are compared ignoring case, so assigning "A" and then "a" keeps one entry that
            /// holds the later value.
            /// </summary>
            public IDictionary<string, string> InterfaceAssignments { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            protected override GenericVisualElem Create(string stInstanceName)
            {
                // The type is always the frame type. Each assignment overwrites any entry with the
                // same key that the new element already holds.
                GenericVisualElem elem = new GenericVisualElem("VisuFbFrame", stInstanceName);
                elem.SetRect(_rect.X, _rect.Y, _rect.Width, _rect.Height);
                elem.ContainedVisu = ContainedVisu;
                foreach (KeyValuePair<string, string> kv in InterfaceAssignments)
                    elem.InterfaceAssignments[kv.Key] = kv.Value;
                return elem;
            }
        }

        /// <summary>A creator of copies of the template (null when the template is no generic element).</summary>
        public IVisualElemCreator CreateInstance(IVisualElem template)
        {
            GenericVisualElem generic = template as GenericVisualElem;
            // A template that isn't a GenericVisualElem gives null instead of an exception, so
            // callers must check the result.
            return generic == null ? null : new TemplateCreator(generic);
        }

        /// <summary>A creator of elements of the function block type (VisuFbElemButton, ...).</summary>
        public IVisualElemCreator CreateInstance(string stTypeName)
        {
            return new TypeCreator(stTypeName);
        }

        public IFrameCreator2 CreateFrameCreator(Rectangle rect)
        {
            return new FrameCreator(rect);
        }
    }
}
