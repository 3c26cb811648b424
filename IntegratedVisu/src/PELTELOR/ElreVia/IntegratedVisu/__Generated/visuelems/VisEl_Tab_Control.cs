/*
 * Holds the state of a tab control element: VisuTabControl keeps an array of tabs and the selected
 * tab index, and each VisuTabControlTab keeps a title plus text and image ids. Both classes share
 * one lifecycle: the constructor calls Initialize, which calls __init to reset the fields.
 * __getDeepCopy builds a fresh instance this way and then lets __MOVE overwrite its fields from
 * the source. A tab's fields can also be set by name through SetValueGeneric.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public class VisuTabControl
	{
		public VisuTabControlTab[] tabs;

		public short selectedTab;

		/// <summary>
		/// GlobalContext must be a __GlobalContext, or the cast in __init throws.
		/// </summary>
		public VisuTabControl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;
			// The tabs array starts as the context's NullObject constant, cast to the array type,
			// not as a new empty array.
			tabs = (VisuTabControlTab[])__GlobalContext.Visuelembase.Constants2.NullObject;
			selectedTab = 0;
		}

		/// <summary>
		/// The copy is only as deep as __MOVE makes it: the tabs array reference is shared with the
		/// source, so changing an element affects both.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;
			VisuTabControl visu_TabControl_Class = new VisuTabControl(GlobalContext);
			visu_TabControl_Class.__MOVE(this, GlobalContext);
			return visu_TabControl_Class;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			VisuTabControl visu_TabControl_Class = (VisuTabControl)obj;
			tabs = visu_TabControl_Class.tabs;
			selectedTab = visu_TabControl_Class.selectedTab;
		}

		/// <summary>
		/// Both flags are ignored, and the result is false in every case.
		/// </summary>
		public virtual bool Initialize(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	public class VisuTabControlTab : PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider
	{

		public char[] tabTitle;

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textId;

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString imageId;

		public VisuTabControlTab(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}

		/// <summary>
		/// tabTitle is not touched here, so a new tab keeps a null title until a value is assigned
		/// or copied in.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;
			textId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			imageId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;
			VisuTabControlTab ess_VisuElemTabCtrl_Tab_Class = new VisuTabControlTab(GlobalContext);
			ess_VisuElemTabCtrl_Tab_Class.__MOVE(this, GlobalContext);
			return ess_VisuElemTabCtrl_Tab_Class;
		}

		/// <summary>
		/// The title array is shared by reference, while the two ids are copied into this tab's own
		/// __IecString objects through their __MOVE.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			VisuTabControlTab ess_VisuElemTabCtrl_Tab_Class = (VisuTabControlTab)obj;
			tabTitle = ess_VisuElemTabCtrl_Tab_Class.tabTitle;
			textId.__MOVE(ess_VisuElemTabCtrl_Tab_Class.textId);
			imageId.__MOVE(ess_VisuElemTabCtrl_Tab_Class.imageId);
		}

		/// <summary>
		/// Matching ignores case because the key is lowercased first, so "sTextId" selects textId.
		/// A key that matches nothing is ignored. A null key, or a value of the wrong type, throws
		/// inside the try, and only a console message results.
		/// </summary>
		public void SetValueGeneric(string key, object value)
		{
			try
			{
				string text = key.ToLowerInvariant();
				if (text.Equals("psttabtitle"))
				{
					tabTitle = (char[])value;
				}
				else if (text.Equals("stextid"))
				{
					// Unlike __MOVE, this replaces the textId object with a new one, so other
					// references to the old object keep the old text.
					textId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
				}
				else if (text.Equals("simageid"))
				{
					imageId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				Console.WriteLine(ex.StackTrace);
			}
		}

		public virtual bool Initialize(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
