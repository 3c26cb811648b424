/*
 * Supplies the properties editor for CAM objects. The host can call AcceptsObjectType to check
 * that a type implements ICAMObject, then call Create to get a new CAMPropertiesControl. Name,
 * description and icons are fetched from the resource manager on every read.
 */
using System;
using System.Text;

using PELTELOR.ElreVia.Views;
using PELTELOR.ElreVia.Objects;
using PELTELOR.ElreVia.CAMObject;
using System.Drawing;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CAMObject
{
	[TypeGuidAttribute("{C37153FC-5EF5-4a74-8AFE-AE00ABC9A37C}")]
	public class CAMPropertiesControlFactory : IPropertiesEditorViewFactory
	{
		#region IEditorViewFactory Members

		/// <summary>
		/// The stub is ignored, and each call builds a fresh control, so no control is shared
		/// between objects.
		/// </summary>
		public IPropertiesEditorView Create(IMetaObjectStub mos)
		{
			return new CAMPropertiesControl();
		}

		public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes)
		{
			// Null is rejected first. Embedded types are ignored, so any ICAMObject implementer
			// qualifies.
			return objectType != null && typeof(ICAMObject).IsAssignableFrom(objectType);
		}

		public string Description
		{
			get
			{
				return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "CamPropertiesControlFactory.Description");
			}
		}
		public string Name
		{
			get
			{
				return APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "CamPropertiesControlFactory.Name");
			}
		}

        public System.Drawing.Icon LargeIcon
        {
            get
            {
                // Icons are looked up by this factory's runtime type plus the file name.
                return APEnvironment.Engine.ResourceManager.GetIcon(GetType(), "CAMObjectLarge.ico");
            }
        }

        public System.Drawing.Icon SmallIcon
        {
            get
            {
                return APEnvironment.Engine.ResourceManager.GetIcon(GetType(), "CAMObjectSmall.ico");
            }
        }

		#endregion
	}
}
