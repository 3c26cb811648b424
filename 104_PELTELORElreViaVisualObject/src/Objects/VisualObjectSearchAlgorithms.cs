using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    [TypeGuid("{9B14E6C2-35D8-4A7F-8E20-D5C1F93B6A48}")]
    public class VisualObjectSearchAlgorithms : IVisualObjectSearchAlgorithms2
    {
        private class InterfaceVariable : IVisualInterfaceVariable2
        {
            public string Name { get; set; }

            public string Type { get; set; }
        }

        public IList<Tuple<string, IVisualObject>> GetVisualizations(int nProj, Guid gdApp)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            List<Tuple<string, IVisualObject>> result = new List<Tuple<string, IVisualObject>>();
            foreach (Guid gd in om.GetAllObjects(nProj))
            {
                IMetaObjectStub stub = om.GetMetaObjectStub(nProj, gd);
                if (!typeof(IVisualObject).IsAssignableFrom(stub.ObjectType))
                    continue;
                bool bBelow = gdApp == Guid.Empty;
                for (Guid parent = stub.ParentObjectGuid; parent != Guid.Empty && !bBelow; parent = om.GetMetaObjectStub(nProj, parent).ParentObjectGuid)
                    bBelow = parent == gdApp;
                if (bBelow)
                    result.Add(Tuple.Create(stub.Name, (IVisualObject)om.GetObjectToRead(nProj, gd).Object));
            }
            return result;
        }

        /// <summary>Each "NAME : TYPE;" of the interface's declaration.</summary>
        public IList<IVisualInterfaceVariable2> GetInterfaceVariables(IVisualObject visu)
        {
            List<IVisualInterfaceVariable2> result = new List<IVisualInterfaceVariable2>();
            foreach (Match m in Regex.Matches(visu.Interface ?? string.Empty, @"(\w+)\s*:\s*([^;]+);"))
                result.Add(new InterfaceVariable { Name = m.Groups[1].Value, Type = m.Groups[2].Value.Trim() });
            return result;
        }
    }
}
