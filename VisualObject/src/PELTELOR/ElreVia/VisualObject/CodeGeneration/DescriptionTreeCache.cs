/*
 * Maps each visual element's Guid to its description tree, built either for every entry of a flat
 * element list or for a single element. Elements implementing IVisualElem9 supply the tree built
 * for the runtime target, and all others supply their DescriptionTree property. Each element is
 * updated with UpdateCustomParams right after its tree is stored. Duplicate Guids make
 * construction throw, because Dictionary.Add throws ArgumentException on an existing key.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    public class DescriptionTreeCache
    {
        Dictionary<Guid, ITypeNodeTree> _cacheByGuid;

        internal DescriptionTreeCache(FlatVisualElementList fvel)
        {
            if (fvel == null)
                throw new ArgumentNullException("vo");
            BuildCache(fvel);
        }

        internal DescriptionTreeCache(IVisualElem elem)
        {
            if (elem == null)
                throw new ArgumentNullException("elem");
            _cacheByGuid = new Dictionary<Guid, ITypeNodeTree>(1);
            AddEntryForElement(elem);
        }

        public ITypeNodeTree GetTypeNodeTree(Guid gdElem)
        {
            if (_cacheByGuid == null)
                throw new InvalidOperationException("cache not yet filled");
            // The dictionary indexer throws KeyNotFoundException for a Guid that no constructor
            // added.
            return _cacheByGuid[gdElem];
        }

        void BuildCache(FlatVisualElementList fvel)
        {
            // Capacity is preset to the list length, since the list gives exactly one entry per
            // element.
            _cacheByGuid = new Dictionary<Guid, ITypeNodeTree>(fvel.Count);
            for (int i = 0; i < fvel.Count; i++)
                AddEntryForElement(fvel[i].Element);
        }


        private void AddEntryForElement(IVisualElem elem)
        {
            IVisualElem9 ve9 = elem as IVisualElem9;
            if (ve9 != null)
                _cacheByGuid.Add(elem.Identification, ve9.GetDescriptionTree(VisualTargetType.Runtime));
            else
                _cacheByGuid.Add(elem.Identification, elem.DescriptionTree);
            //Update element parameters:
            elem.Update(VisualUpdateFlags.UpdateCustomParams);
        }
    }
}
