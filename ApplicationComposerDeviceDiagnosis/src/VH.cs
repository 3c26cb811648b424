using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;

namespace ApplicationComposerDeviceDiagnosis
{
    /// <summary>The generator's helpers over visualisations: finding the templates, copying pages, placing lines and frames.</summary>
    public static class VH
    {
        /// <summary>The line of a diagnosis page that the connections are copied from (and the vertical background line).</summary>
        public const string ELEM_VISULINE = "DDGLine";
        /// <summary>The background box of a diagnosis page.</summary>
        public const string ELEM_VISUBOX = "DDGBox";
        /// <summary>The interface variable of a template that gets the device's diagnosis info.</summary>
        public const string VISUINTERFACE_DDI = "ddi";

        public static readonly Guid GUID_ELEMFACTORY = new Guid("{C089B9CC-F170-4570-8EC0-F6ACF1116D4C}");
        public static readonly Guid GUID_VISU_SEARCH_ALOGRITHMS = new Guid("{A27D413D-C3A5-4A98-8CD6-CAD2D059DA44}");

        public static IEnumerable<Tuple<string, IVisualObject>> GetAvailableVisualizations(DDGArgs args, int nProj, Guid gdApp)
        {
            return args.VisuSearcher.GetVisualizations(nProj, gdApp);
        }

        /// <summary>The visualisation of the name below the application (Guid.Empty: in the whole project), or null.</summary>
        public static IVisualObject FindVisu(DDGArgs args, int nProj, Guid gdApp, string stName)
        {
            return GetAvailableVisualizations(args, nProj, gdApp).Where(t => GH.StrEqIC(t.Item1, stName)).Select(t => t.Item2).FirstOrDefault();
        }

        /// <summary>The visualisation of the name in the application, else anywhere in the project.</summary>
        public static IVisualObject FindVisuInAppOrPool(DDGArgs args, int nProj, Guid gdApp, string stName)
        {
            return FindVisu(args, nProj, gdApp, stName) ?? FindVisu(args, nProj, Guid.Empty, stName);
        }

        public static IEnumerable<IVisualInterfaceVariable2> VisuInterfaceVars(IVisualObject visu)
        {
            return GH.CreateInstance<IVisualObjectSearchAlgorithms2>(GUID_VISU_SEARCH_ALOGRITHMS).GetInterfaceVariables(visu);
        }

        /// <summary>A new visualisation with the interface and copies of the elements of the given one.</summary>
        public static IVisualObject CopyVisuObj(IVisualObject vo)
        {
            PELTELOR.ElreVia.VisualObject.VisualObject copy = new PELTELOR.ElreVia.VisualObject.VisualObject();
            copy.Interface = vo.Interface;
            foreach (IVisualElem elem in vo.VisualElemList)
                copy.VisualElemList.Add((IVisualElem)((ICloneable)elem).Clone());
            return copy;
        }

        public static IVisualElem15 FindElemByName(IVisualObject vo, string stName)
        {
            return vo.VisualElemList.FirstOrDefault(e => GH.StrEqIC(e.InstanceName, stName)) as IVisualElem15;
        }

        public static void PlaceLine(IVisualElem15 line, int xs, int ys, int xe, int ye)
        {
            line.Points = new[] { new Point(xs, ys), new Point(xe, ye) };
            line.SetRect(Math.Min(xs, xe), Math.Min(ys, ye), Math.Abs(xe - xs), Math.Abs(ye - ys));
        }

        /// <summary>Adds a copy of the template's line from (xs, ys) to (xe, ye).</summary>
        public static void CreateLine(VisuTemplates vt, IVisualObject vo, int xs, int ys, int xe, int ye)
        {
            IVisualElem15 line = vt.CreateLine(MakeVisuElementNameUnique(ELEM_VISULINE, vo));
            PlaceLine(line, xs, ys, xe, ye);
            line.OwningObjectGuid = vo.MetaObject.ObjectGuid;
            line.Identification = Guid.NewGuid();
            line.Id = GetVisualElemId(vo);
            vo.VisualElemList.Add(line);
        }

        public static IFrameCreator2 CreateFrameCreator(DDGArgs args, Rectangle rect)
        {
            return args.VisuFactory.CreateFrameCreator(rect);
        }

        /// <summary>Lets the frame show the template with its interface variable bound to the expression; false if the template has no such variable.</summary>
        public static bool SetFrameContainedVisu(DDGArgs args, IFrameCreator2 fc, IVisualObject voTemp, string stInterfaceVar, string stExpression)
        {
            if (voTemp == null || !VisuInterfaceVars(voTemp).Any(v => GH.StrEqIC(v.Name, stInterfaceVar)))
                return false;
            fc.ContainedVisu = voTemp.MetaObject.Name;
            fc.InterfaceAssignments[stInterfaceVar] = stExpression;
            return true;
        }

        /// <summary>The name, or the name with the first free number "_N", among the elements of the visualisation.</summary>
        public static string MakeVisuElementNameUnique(string stName, IVisualObject vo)
        {
            return GH.FirstFreeName(stName, vo.VisualElemList.Select(e => e.InstanceName));
        }

        /// <summary>The next free element number of the visualisation.</summary>
        public static int GetVisualElemId(IVisualObject vo)
        {
            return vo.VisualElemList.OfType<IVisualElem6>().Select(e => e.Id).DefaultIfEmpty(0).Max() + 1;
        }
    }
}
