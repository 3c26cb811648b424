/*
 * Runs every global check on a code-generation context once, in the constructor, and keeps the
 * findings in protected fields. The checks are: whether a visualization profile is active, which
 * elements have a type that is not installed, which element Guids occur more than once, and which
 * elements are not allowed while the overlay define is set. NoErrors is true only when every list
 * is empty and no profile message is stored. ErrorStatements turns each finding into an error
 * message statement, in a fixed order: profile, not installed, duplicates, not allowed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualElemRepository;
using PELTELOR.ElreVia.VisualElemRepository.Profiles;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    public partial class GlobalErrorChecks
    {
        /// <summary>
        /// Pairs the index or ID of an element whose type is not installed with the element name
        /// that goes into the message.
        /// </summary>
        protected class MissingElementInfo
        {
            private VisualElemIndexOrID _elemIndexOrID;
            private string _stName;
            public MissingElementInfo(VisualElemIndexOrID elemIndexOrID, string stName)
            {
                _elemIndexOrID = elemIndexOrID; _stName = stName;
            }
            public VisualElemIndexOrID IndexOrID { get { return _elemIndexOrID; } }
            public string Name { get { return _stName; } }
        }

        /// <summary>
        /// Has the same shape for overlay rejections; Name holds either a contained visualization's
        /// name or the element's own name.
        /// </summary>
        protected class NotAllowedElementInfo
        {
            private VisualElemIndexOrID _elemIndexOrID;
            private string _stName;
            public NotAllowedElementInfo(VisualElemIndexOrID elemIndexOrID, string stName)
            {
                _elemIndexOrID = elemIndexOrID; _stName = stName;
            }
            public VisualElemIndexOrID IndexOrID { get { return _elemIndexOrID; } }
            public string Name { get { return _stName; } }
        }


        /// <summary>
        /// Holds null when a profile is active, and otherwise the message text from
        /// CheckProfileAvailable.
        /// </summary>
        protected string _stMissingProfileError;
        protected List<MissingElementInfo> _notInstalledElements = new List<MissingElementInfo>();
        /// <summary>
        /// Lists only the second and later occurrences of each Guid, so the first element that
        /// carries a Guid is never reported.
        /// </summary>
        protected List<VisualElemIndexOrID> _duplicateElementIds = new List<VisualElemIndexOrID>();
        protected List<NotAllowedElementInfo> _notAllowedElement = new List<NotAllowedElementInfo>();

        /// <summary>
        /// The assert only checks in debug builds. All checks run here, so the instance reflects
        /// the element list as it was at construction.
        /// </summary>
        public GlobalErrorChecks(CodeGenContext cgCon)
        {
            Debug.Assert(cgCon != null);
            _stMissingProfileError = CheckProfileAvailable();
            CheckAllElementsInstalled(cgCon.AllElementsFlat);
            CheckDuplicateElementIds(cgCon.AllElementsFlat);
            CheckNotAllowElementInOverlay(cgCon.AllElementsFlat);
        }

        public Boolean NoErrors
        {
            get { return (_notInstalledElements.Count == 0) && (_duplicateElementIds.Count == 0) && (_stMissingProfileError == null) && (_notAllowedElement.Count == 0); }
        }

        public IStatement ErrorStatements(LanguageModelHelper lmHelp)
        {
            if (lmHelp == null)
                throw new ArgumentNullException("lmHelp");
            // With no findings this returns an empty statement instead of an empty sequence.
            if (NoErrors)
                return lmHelp.Builder.CreateEmptyStatement(null);

            ISequenceStatement2 seq = lmHelp.Builder.CreateSequenceStatement(null);
            // The profile message has no element position. Every per-element message below carries
            // its element's compile position from GetElementPosition.
            if (_stMissingProfileError != null)
                seq.AddStatement(lmHelp.CreateMessageStatement(_stMissingProfileError, Severity.Error, false));
            foreach (MissingElementInfo mei in _notInstalledElements)
            {
                string str = string.Format(Strings.VisuElemNotInstalled_Pattern, mei.Name);
                seq.AddStatement(lmHelp.CreateMessageStatement(str, Severity.Error, GetElementPosition(mei.IndexOrID), true));
            }
            foreach (VisualElemIndexOrID ident in _duplicateElementIds)
            {
                seq.AddStatement(lmHelp.CreateMessageStatement(Strings.DuplicateElementIds_Error, Severity.Error, GetElementPosition(ident), true));
            }
            foreach (NotAllowedElementInfo mei in _notAllowedElement)
            {
                string str = string.Format(Strings.OverlayError_ElementNotAllowed, mei.Name);
                seq.AddStatement(lmHelp.CreateMessageStatement(str, Severity.Error, GetElementPosition(mei.IndexOrID), true));
            }
            return seq;
        }

        VisualSourcePosition GetElementPosition(VisualElemIndexOrID elemIndexOrID)
        {
            VisualSourcePosition result = VisualSourcePosition.GetCompilePositionForElement(elemIndexOrID);
            // Every element-related error is flagged with AnyGeneratedMethod before it is attached
            // to its message.
            result.AnyGeneratedMethod = true;
            return result;
        }

        /// <summary>
        /// Returns null when an active profile exists. Otherwise it returns a message naming the
        /// loaded profile if one is loaded, or the no-active-profile text if none is.
        /// </summary>
        public static string CheckProfileAvailable()
        {
            if (APEnvironment.VisualizationProfileMgr.ActiveProfile == null)
            {
                if (APEnvironment.VisualizationProfileMgr.LoadedProfile != null)
                    return string.Format(Strings.ProjectProfileNotAvailable, APEnvironment.VisualizationProfileMgr.LoadedProfile.Name);
                else
                    return Strings.NoActiveProfile;
            }
            return null;
        }

        void CheckAllElementsInstalled(FlatVisualElementList vel)
        {
            _notInstalledElements.Clear();
            for (int i = 0; i < vel.Count; i++)
            {
                IVisualElem elem = vel[i].Element;
                // Each entry whose TypeName the repository cannot find is recorded, together with
                // its index or ID and its element name.
                if (APEnvironment.VisualElementRepository.FindInstalledElement(elem.TypeName) == null)
                    _notInstalledElements.Add(new MissingElementInfo(vel[i].ElementIndexOrID, elem.ElementName));
            }
        }


        void CheckDuplicateElementIds(FlatVisualElementList vel)
        {
            // Keeps the first index or ID seen for each Guid. For Guids A, B, A, A, the third and
            // fourth entries are added to the list, giving two entries, and the first A is not
            // listed.
            Dictionary<Guid, VisualElemIndexOrID> mapGuidToIndexList = new Dictionary<Guid, VisualElemIndexOrID>();
            foreach (FlatVisualElementEntry fvel in vel)
            {
                VisualElemIndexOrID first;
                if (mapGuidToIndexList.TryGetValue(fvel.Element.Identification, out first))
                    _duplicateElementIds.Add(fvel.ElementIndexOrID);
                else
                    mapGuidToIndexList[fvel.Element.Identification] = fvel.ElementIndexOrID;
            }
        }

        private void CheckNotAllowElementInOverlay(FlatVisualElementList vel)
        {
            _notAllowedElement.Clear();
            // The check runs only when the overlay define is set; otherwise the list stays empty.
            if (Utilities.IsOverlayVisuDefineSet())
            {
                foreach (FlatVisualElementEntry fvel in vel)
                {
                    IVisualElem vl = fvel.Element;
                    if (vl != null)
                    {
                        if (vl.IsFrame)
                        {
                            // Each contained visualization whose name includes
                            // "SMC_VISU_CamEditor" as a substring adds its own entry, so one frame
                            // can produce several entries.
                            foreach (string visuName in vl.FrameInformation.ContainedVisualizations) //vl is frame overlay visu need to check the name of contained visualization
                            {
                                if (visuName.Contains("SMC_VISU_CamEditor"))
                                {
                                    _notAllowedElement.Add(new NotAllowedElementInfo(fvel.ElementIndexOrID, visuName));
                                }
                            }
                        }
                        else if (vl.ElementName == "Path3D")
                        {
                            // Non-frame elements are rejected only when their name is exactly
                            // "Path3D", compared case-sensitively.
                            _notAllowedElement.Add(new NotAllowedElementInfo(fvel.ElementIndexOrID, vl.ElementName));
                        }
                    }
                }
            }
        }
    }
}
