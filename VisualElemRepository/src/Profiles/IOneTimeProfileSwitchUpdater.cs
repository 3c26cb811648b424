/*
 * Declares the steps of a one-time update for visual objects on a profile switch: bracketing
 * start/end calls, a per-object test and update, an ordinal, and the two profiles.
 */
using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.VisualElemRepository.Profiles
{
  internal interface IOneTimeProfileSwitchUpdater
  {
      void StartCheckForUpdate(int projectHandle);
      void EndCheckForUpdate();
      void Update(IVisualObject vo);
      bool IsToUpdate(IVisualObject vo);
      int Ordinal { get; }
      void SetProfiles(VisualizationProfile oldProfile, VisualizationProfile newProfile);
  }
}
