/*
 * Extends the ELREVIA cam object contract with segment editing, profile data keyed by string,
 * slave-area limit settings and position bounds. Segments are addressed by index in ModifySegment
 * and ModifySegmentFT, and by instance in InsertSegment. Most edits report their outcome through a
 * bool result.
 */
using PELTELOR.ElreVia.CAMObject;
using System.Collections.Generic;

namespace Lorvolin.GMCProgrammer.GM.GMCAMObject
{
    /// <summary>
    /// 拡張されたIObjectインターフェース(CAMObject、GM用)
    /// </summary>
    public interface IGMCAMObject : ICAMObject3
    {
        string Distance { get; set; }
        string CompileVersion { get; }
        bool InsertSegment(IGMCAMSegment beforesegment);
        bool ModifySegment(int n, ICAMPoint startpoint, ICAMPoint endpoint, PointTypeOfSegment pointTypeOfSegment);
        bool UpdateSegmentForSpline(bool type, bool needtoupdate);
        bool ClearSegmentNotCompleted();
        bool ModifySegmentFT(int n, IGMCAMSegmentFT segmentFT);
        bool HasSegRotary();
        /// <summary>
        /// Both this method and GetProfilesdata select profile data by a cst string.
        /// </summary>
        bool ModifyGMSegmentModelRotaryknife(string cst, List<double> profilesdata);
        List<double> GetProfilesdata(string cst);
        bool IsAutoSet { get; set; }
        bool IsSlaveAreaAutoSet { get; set; }
        string EditorSlaveMaxSetting { get; set; }
        string EditorSlaveMinSetting { get; set; }
        double MaxPostion { get;}
        double MinPostion { get; }
        ICAMPoint GetClosestPoint(double x, string type);
        List<IGMCAMSegment> GetnotCompeletedSegments();
        bool CheckContinuityForPolynomial();
        bool CreateSegment(string segtype, ICAMPoint start, ICAMPoint end, List<double> trapezoidData);
        void UpdateSegments();
        void ClearAllSegment();
        bool CheckPolynominal(string segtype);
        /// <summary>
        /// Only the dictionary reference is read-only here, so callers can still add, remove or
        /// change its entries.
        /// </summary>
        Dictionary<string, List<double>> Profiledatas { get; }
    }
}
