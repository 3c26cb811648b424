using System;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>Makes element creators: copies of a template element, or frames at a place.</summary>
    [TypeGuid("{7E2B4D19-A53C-4F86-9D01-C6E8B2F47A35}")]
    public class VisualElemCreatorFactory : IVisualElemCreatorFactory
    {
        private class TemplateCreator : IVisualElemCreator2
        {
            private readonly GenericVisualElem _template;

            public TemplateCreator(GenericVisualElem template)
            {
                _template = template;
            }

            public IVisualElem CreateVisualElement(string stInstanceName)
            {
                GenericVisualElem elem = new GenericVisualElem(_template.TypeName, stInstanceName);
                elem.SetRect(_template.Rect.X, _template.Rect.Y, _template.Rect.Width, _template.Rect.Height);
                elem.Points = (Point[])_template.Points.Clone();
                return elem;
            }
        }

        private class FrameCreator : IFrameCreator2
        {
            private readonly Rectangle _rect;

            public FrameCreator(Rectangle rect)
            {
                _rect = rect;
            }

            public string ContainedVisu { get; set; }

            public IDictionary<string, string> InterfaceAssignments { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            public IVisualElem CreateVisualElement(string stInstanceName)
            {
                GenericVisualElem elem = new GenericVisualElem("Frame", stInstanceName);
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
            return generic == null ? null : new TemplateCreator(generic);
        }

        public IFrameCreator2 CreateFrameCreator(Rectangle rect)
        {
            return new FrameCreator(rect);
        }
    }
}
