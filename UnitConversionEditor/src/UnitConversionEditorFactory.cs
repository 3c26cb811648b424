using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Views;

using PELTELOR.ElreVia.UnitConversionObject;


namespace PELTELOR.ElreVia.UnitConversionEditor
{
	/// <summary>
    /// The main UnitConversion view factory responsible for creating a UnitConversion
	/// dependent on an input object.
	/// </summary>
	[TypeGuid("{110A6BEE-5BCB-4B25-822D-CD46A6EA0AB3}")]
	internal class UnitConversionEditorFactory : IModelessEditorViewFactory
	{
		#region IEditorViewFactory Members
		
		/// <summary>
		/// Is called in order to create the editor view.
		/// </summary>
		/// <returns>The created editor view.</returns>
		public IEditorView Create()
		{
            // Each call returns a new editor, so no editor instance is shared between opened
            // objects.
            return new UnitConversionEditor();
		}

		/// <summary>
        /// Is called in order to check if a UnitConversion can be edited.
		/// </summary>
		/// <param name="objectItfType">The object interface type.</param>
		/// <param name="embeddedObjectItfTypes">The embedded object interface types.</param>
		/// <returns>If a UnitConversion can be edited.</returns>
		public bool AcceptsObjectType(Type objectItfType, Type[] embeddedObjectItfTypes)
		{
            // return true only if the object interface type is IUnitConversionObject or derives form it.
            return typeof(IUnitConversionObject).IsAssignableFrom(objectItfType);
		}

		#endregion

		#region IViewFactory Members

		/// <summary>
		/// Gets the large icon.
		/// </summary>
		public System.Drawing.Icon LargeIcon
		{
			get
			{
				// The resource name must match the embedded icon's manifest name exactly. Renaming
				// the file, its folder or the default namespace breaks the lookup.
				return SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.UnitConversionEditor.Resources.UnitConversion_EditorLarge.ico");
			}
		}

		/// <summary>
		/// Gets the description of the view.
		/// </summary>
		public string Description
		{
            get { return Strings.UnitConversionDescription; }
		}

		/// <summary>
		/// Gets the name of the view.
		/// </summary>
		public string Name
		{
            get { return Strings.UnitConversion; }
		}

		/// <summary>
		/// Gets the small icon.
		/// </summary>
		public System.Drawing.Icon SmallIcon
		{
			get
			{
				// Same naming rule as the large icon. Both icons are looked up on every read.
				return SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.UnitConversionEditor.Resources.UnitConversion_Editor.ico");
			}
		}

		#endregion
	}
}
