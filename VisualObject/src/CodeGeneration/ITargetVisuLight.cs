/*
 * Interface for a device's reduced target visualisation. It is initialized with a project handle
 * and object Guid. It reports whether the light variant applies and which elements and members it
 * supports. It can strip its limitations from an element list, returns its polygon and polyline
 * point limits through two ref parameters, and gives its target colors.
 */
using System;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>What a reduced ("light") target visualisation of a device supports.</summary>
    public interface ITargetVisuLight
    {
        void Initialize(int nProjectHandle, Guid objectGuid);

        bool IsTargetVisuLight();

        void RemoveTargetVisuLightLimitations(IVisualElemList velToModify);

        bool IsSupportedElementMember(IVisualElem elem, long Id, bool bForPropertyView);

        bool IsSupportedElement(string stElementName);

        void MaxNumOfPolygonPolylinePoints(ref int iMaxNumOfPolygonPoints, ref int iMaxNumOfPolylinePoints);

        IVisualTargetColors GetTargetColors();
    }
}
