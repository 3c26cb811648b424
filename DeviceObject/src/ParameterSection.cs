/*
 * Holds one section of a parameter set as a node of a tree. A section keeps its child sections in
 * order and points to its parent through Section, which AddSubSection sets on each child it makes.
 * Texts come through StringRef.TextOf, so a reference that is no StringRef gives an empty text.
 */
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A section of a parameter set, with the sections in it.
    /// </summary>
    internal class ParameterSection : IParameterSection2, IParameterSection3
    {
        private readonly System.Collections.Generic.List<ParameterSection> _subSections = new System.Collections.Generic.List<ParameterSection>();

        public IParameterSection2[] SubSections => _subSections.ToArray();

        /// <summary>Adds a section below this one, at the end (nIndex -1) or at the index.</summary>
        public IParameterSection2 AddSubSection(IStringRef name, IStringRef description, int nIndex)
        {
            ParameterSection section = new ParameterSection(StringRef.TextOf(name), StringRef.TextOf(description)) { Section = this };
            // An index below zero or past the count appends. With 3 subsections, -1 or 5 inserts
            // at 3, while 1 inserts before the second.
            _subSections.Insert(nIndex < 0 || nIndex > _subSections.Count ? _subSections.Count : nIndex, section);
            return section;
        }

        public void RemoveSubSection(IParameterSection section)
        {
            _subSections.Remove(section as ParameterSection);
        }

        internal ParameterSection(string stName, string stDescription)
        {
            Name = stName;
            Description = stDescription;
        }

        public string Name { get; }
        public string Description { get; private set; }

        public IParameterSection Section { get; private set; }

        public void SetDescription(IStringRef description)
        {
            Description = StringRef.TextOf(description);
        }
    }
}
