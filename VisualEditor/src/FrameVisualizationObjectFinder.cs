using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.VisualEditor
{
	/// <summary>
	/// The visualisations that a frame of a visualisation may show: those below the visualisation's
	/// application (or anywhere in its project), the visualisation itself left out, as it cannot
	/// contain itself.
	/// </summary>
	internal class FrameVisualizationObjectFinder
	{
		private readonly int _nProjectHandle;
		private readonly Guid _gdBaseVisu;
		private readonly Guid _gdApp;

		public FrameVisualizationObjectFinder(int nProjectHandle, Guid gdBaseVisu, Guid gdApp)
		{
			_nProjectHandle = nProjectHandle;
			_gdBaseVisu = gdBaseVisu;
			_gdApp = gdApp;
		}

		public IMetaObjectStub[] AvailableVisualizations
		{
			get
			{
				IVisualObjectSearchAlgorithms2 search = (IVisualObjectSearchAlgorithms2)ComponentManager.Singleton.CreateInstance(VisualEditor.Guids.VisualObjectSearchAlgorithms);
				return search.GetVisualizations(_nProjectHandle, _gdApp)
					.Select(visu => visu.Item2.MetaObject)
					.Where(mo => mo.ObjectGuid != _gdBaseVisu)
					.Select(mo => Core.SystemInstances.ObjectMgr.GetMetaObjectStub(mo.ProjectHandle, mo.ObjectGuid))
					.ToArray();
			}
		}
	}
}
