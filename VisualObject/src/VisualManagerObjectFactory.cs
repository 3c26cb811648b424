/*
 * Describes the visual manager object type to the framework: display name, description and icons
 * from resources, a wizard page, new instances through the component manager, and a parent rule
 * taken from ManagerCommon. After a new object exists, ObjectCreated reopens it for modification,
 * sets a default visualization style derived from the device's target settings, and writes it
 * back.
 */
using System;
using System.Text;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.ApplicationObject;
using System.Diagnostics;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;

namespace PELTELOR.ElreVia.VisualObject
{
	[PELTELOR.ElreVia.Core.Components.TypeGuid("{03E744DB-FA4E-4651-A932-0696D74D306E}")]
	public class VisualManagerObjectFactory : IObjectFactory
	{
		public Guid Namespace
		{
			get
			{
				return Guid.Empty;
			}
		}
		public string Name
		{
			get
			{
				return PELTELOR.ElreVia.Core.SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "VisualManagerObjectName");
			}
		}

		public string Description
		{
			get
			{
				return PELTELOR.ElreVia.Core.SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "VisualManagerObjectDescription");
			}
		}

		public Icon SmallIcon
		{
			get
			{
				return PELTELOR.ElreVia.Core.SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.VisualObject.Resources.VisualManagerSmall.ico");
			}
		}

		public Icon LargeIcon
		{
			get
			{
				return PELTELOR.ElreVia.Core.SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.VisualObject.Resources.VisualManagerLarge.ico");
			}
		}

		/// <summary>
		/// One wizard page per factory instance; ObjectNameControl comes from this same page.
		/// </summary>
		VisualManagerWizardPage _wizard = new VisualManagerWizardPage();
		public System.Windows.Forms.Control WizardPage
		{
			get
			{
				return _wizard;
			}
		}

		public System.Windows.Forms.Control ObjectNameControl
		{
			get
			{
				return _wizard.ObjectNameControl;
			}
		}

		public string ObjectBaseName
		{
			get
			{
				return "VisualizationManager";
			}
		}

		public IObject Create()
		{
			// The direct cast throws InvalidCastException if the component registered under this
			// type GUID is not a VisualManagerObject.
			VisualManagerObject vmo = (VisualManagerObject)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.CreateInstance(VisualManagerObject.TypeGuid);

			return vmo;
		}

		/// <summary>
		/// Batch arguments are ignored; the result is the same as a plain Create.
		/// </summary>
		public IObject Create(string[] stBatchArguments)
		{
			return Create();
		}

		public void ObjectCreated(int nProjectHandle, Guid guidObject)
		{
			IMetaObject mo = PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.GetObjectToModify(nProjectHandle, guidObject);
			try
			{
				IVisualManagerObject vmo = mo.Object as IVisualManagerObject;
				Debug.Assert(vmo != null, "vmo != null");

				//Fill visu style property
				IVisualManagerViewSettings5 settings = vmo.ViewSettings as IVisualManagerViewSettings5;
				// View settings that do not implement IVisualManagerViewSettings5 keep their style
				// unchanged.
				if (settings != null)
				{
					VisualizationTargetsettings visuTargetSettings = new VisualizationTargetsettings(PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, guidObject));
					settings.VisualizationStyle = Utilities.GetStyleDefaultValue(visuTargetSettings);
				}
			}
			finally
			{
				// In finally so the object fetched for modification is handed back even if filling
				// the style throws.
				PELTELOR.ElreVia.Core.SystemInstances.ObjectMgr.SetObject(mo, true, null);
			}
		}

		public bool AcceptsParentObject(IObject parentObject)
		{
			return ManagerCommon.AcceptsParentObject(parentObject);
		}

		public Type ObjectType
		{
			get
			{
				return typeof(VisualManagerObject);
			}
		}

		public System.Type[] EmbeddedObjectTypes
		{
			get
			{
				return null;
			}
		}
	}
}
