/*
 * Holds the playback state of an image gallery and exposes its selected frame through name-based
 * reads and writes. The full constructor resets every field through Initialize and __init.
 * __getDeepCopy uses the parameterless constructor and then __MOVE, which copies all four value
 * fields, so the copy shares nothing with the source.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public class VisuImageGallery : PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner
	{
		public long timestamp;

		public short selectedFrame;

		public bool isRunning;

		public short frameCount;

		public VisuImageGallery(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}

		/// <summary>
		/// This constructor skips Initialize, but the C# default values already equal those set by
		/// __init: 0 and false.
		/// </summary>
		public VisuImageGallery()
			: base()
		{
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;
			timestamp = 0L;
			selectedFrame = 0;
			isRunning = false;
			frameCount = 0;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;
			VisuImageGallery visu_ImageGallery_Class = new VisuImageGallery();
			visu_ImageGallery_Class.__MOVE(this, GlobalContext);
			return visu_ImageGallery_Class;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			VisuImageGallery visu_ImageGallery_Class = (VisuImageGallery)obj;
			timestamp = visu_ImageGallery_Class.timestamp;
			selectedFrame = visu_ImageGallery_Class.selectedFrame;
			isRunning = visu_ImageGallery_Class.isRunning;
			frameCount = visu_ImageGallery_Class.frameCount;
		}

		public virtual bool Initialize(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}

		/// <summary>
		/// The name must equal "iselectedframe" exactly, since Equals here is case-sensitive. Any
		/// other name returns 0.0, and a null name throws.
		/// </summary>
		public double GetValueAsDouble(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			double result = 0.0;
			if (stVariable.Equals("iselectedframe"))
			{
				result = selectedFrame;
			}
			return result;
		}

		/// <summary>
		/// No boolean variable is exposed, so every name yields false.
		/// </summary>
		public bool GetValueAsBoolean(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = default(bool);
			return result;
		}

		/// <summary>
		/// No string variable is exposed, so every name yields null.
		/// </summary>
		public string GetValueAsString(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			string result = null;
			return result;
		}

		public void WriteValueAsDouble(string stVariable, double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			if (stVariable.Equals("iselectedframe"))
			{
				// The cast truncates toward zero: 3.7 is stored as 3, and -1.5 as -1.
				selectedFrame = (short)value;
			}
		}

		/// <summary>
		/// No boolean or string variable can be written, so these calls change nothing.
		/// </summary>
		public void WriteValueAsBoolean(string stVariable, bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public void WriteValueAsString(string stVariable, string value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}
}
