/*
 * Copies view settings from one visual manager object onto a target object fetched for
 * modification, then writes the target back through the object manager; a source that is not a
 * VisualManagerObject is ignored.
 */
using System;

namespace PELTELOR.ElreVia.VisualObject
{
	class VisualManagerMerger : PELTELOR.ElreVia.Core.Objects.IObjectMerger
	{
		public void Merge(PELTELOR.ElreVia.Core.Objects.IObject sourceObject, int nTargetProjectHandle, Guid targetObjectGuid)
		{
			VisualManagerObject vmoSource = sourceObject as VisualManagerObject;
			if (vmoSource != null)
			{
				PELTELOR.ElreVia.Core.Objects.IMetaObject moTarget = null;
				try
				{
					moTarget = PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.GetObjectToModify(nTargetProjectHandle, targetObjectGuid);
					VisualManagerObject vmoTarget = (VisualManagerObject)moTarget.Object;

					vmoTarget._ViewSettings.BestFit = vmoSource._ViewSettings.BestFit;
					vmoTarget._ViewSettings.ClientSize = vmoSource._ViewSettings.ClientSize;
					vmoTarget._ViewSettings.ClientSizeMode = vmoSource._ViewSettings.ClientSizeMode;
					vmoTarget._ViewSettings.ExtendedSettings = vmoSource._ViewSettings.ExtendedSettings;
					vmoTarget._ViewSettings.MemoryBufferSize = vmoSource._ViewSettings.MemoryBufferSize;
					// The WithoutTargetCheck values are read so the source's device capabilities
					// do not mask what gets copied.
					vmoTarget._ViewSettings.OpenTargetvisu = vmoSource._ViewSettings.OpenTargetVisuWithoutTargetCheck;
					vmoTarget._ViewSettings.PaintBufferSize = vmoSource._ViewSettings.PaintBufferSize;
					vmoTarget._ViewSettings.StartVisu = vmoSource._ViewSettings.StartVisu;
					// This goes through the InternalVisualization setter, which leaves the target
					// unchanged when its device lacks in-PLC visualization or the value is equal,
					// and may add or remove the visu task.
					vmoTarget._ViewSettings.InternalVisualization = vmoSource._ViewSettings.InternalVisualizationWithoutTargetCheck;
					vmoTarget._ViewSettings.UseCurrentVisuGlobally = vmoSource._ViewSettings.UseCurrentVisuGlobally;
				}
				catch
				{
				}
				finally
				{
					// Runs even after an exception, so settings copied before the failure are
					// still stored; nothing is written when no object was obtained.
					if (moTarget != null && moTarget.IsToModify)
					{
						PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.SetObject(moTarget, true, null);
					}
				}
			}
		}
	}
}
