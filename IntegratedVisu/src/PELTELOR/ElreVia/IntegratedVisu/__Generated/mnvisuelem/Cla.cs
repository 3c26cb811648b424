namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
	///<summary> 
	///             Specified a subitem (for example, an element of a list) which is assigned with
	///             an event.
	///         </summary>
	public class Cla : PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider // Declaration in Global Context
	{
		public Cla(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		///<summary> 
		///             An item is identified by optional caption text.
		///         </summary>
		public ItemCaption clb; // Declaration in Global Context
		///<summary> 
		///             The type of element (text, symbol, ...)
		///         </summary>
		public short cld; // Declaration in Global Context
		///<summary> 
		///             True if element is marked, false if element is not marked.
		///         </summary>
		public bool cll; // Declaration in Global Context
		///<summary> 
		///             Currently assigned state variables. It depends, which state variable are
		///             relevant for specific element.
		///         </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement bxl; // Declaration in Global Context
		///<summary> 
		///             The relative width of the element (in percentage of the total width of the
		///             element)
		///         </summary>
		public long clm; // Declaration in Global Context
		///<summary> 
		///             Draws a line on the left side of element.
		///         </summary>
		public bool cln; // Declaration in Global Context
		///<summary> 
		///             The frame elements (rounded rectangle) is drawn in the back of the element.
		///         </summary>
		public bool DrawFrameInBack; // Declaration in Global Context
		///<summary> 
		///             The width of the lines used to draw the frame( in pixels)
		///         </summary>
		public short rq; // Declaration in Global Context
		///<summary> 
		///             The line style ot the lines used to draw the frame
		///         </summary>
		public short cjk; // Declaration in Global Context
		///<summary> 
		///             The color used to draw the frame. Black is the default.
		///         </summary>
		public long qv; // Declaration in Global Context
		///<summary> 
		///             The color of the cells background. Light gray is the default...
		///         </summary>
		public long ane; // Declaration in Global Context
		///<summary> 
		///             If TRUE, the cell uses the gradient fill algorithm
		///         </summary>
		public bool ceo; // Declaration in Global Context
		///<summary> 
		///             The gradient settings, if TRUE.
		///         </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData cep; // Declaration in Global Context
		public void SetValueGeneric(string key, object value)
		{
			try
			{
				// Keys match without regard to case, so "M_Type" and "m_type" set the same field.
				// A key that matches no branch is ignored silently and changes nothing.
				string lowerkey = key.ToLowerInvariant();
				if (lowerkey.Equals("m_caption.pstunit"))
				{
					// The array passed in is stored by reference and is not copied, so later edits
					// by the caller show through in clb.
					clb.cdp = (char[])value;
				}
				else if (lowerkey.Equals("m_caption.stextid"))
				{
					clb.cdq = new __Generated.__Predefined.__IecString((string)value);
				}
				else if (lowerkey.Equals("m_type"))
				{
					cld = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_bmarkpoints"))
				{
					// A direct cast needs a boxed bool. Strings or integers fail and go to the
					// catch block.
					cll = (bool)value;
				}
				else if (lowerkey.Equals("m_pstatevariables.state.binvisible"))
				{
					// bxl is null after __init, so the state-variable keys throw until a DualElement
					// instance has been assigned. That exception is caught and logged below.
					bxl.Source.IsEnabled = (bool)value;
				}
				else if (lowerkey.Equals("m_pstatevariables.state.binputdeactivated"))
				{
					bxl.Source.IsFocused = (bool)value;
				}
				else if (lowerkey.Equals("m_pstatevariables.wstatevarsvalid"))
				{
					bxl.ChangeMask = System.Convert.ToInt32(value);
				}
				else if (lowerkey.Equals("m_pstatevariables._effectivestate"))
				{
					// A direct cast needs the value to be a boxed Ef exactly. Integers are not
					// converted here, unlike the Convert-based branches.
					bxl.Target = (__Generated.visuelembase.ElementFlags2)value;
				}
				else if (lowerkey.Equals("m_dwrelwidth"))
				{
					clm = System.Convert.ToInt64(value);
				}
				else if (lowerkey.Equals("m_blineinfront"))
				{
					cln = (bool)value;
				}
				else if (lowerkey.Equals("m_bdrawframeinback"))
				{
					DrawFrameInBack = (bool)value;
				}
				else if (lowerkey.Equals("iframewidth"))
				{
					// Convert.ToInt16 throws on values outside -32768..32767. The throw is caught
					// below, and the old width is kept.
					rq = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("eframestyle"))
				{
					cjk = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("dwframecolor"))
				{
					qv = System.Convert.ToInt64(value);
				}
				else if (lowerkey.Equals("dwcolor"))
				{
					ane = System.Convert.ToInt64(value);
				}
				else if (lowerkey.Equals("m_busegradient"))
				{
					ceo = (bool)value;
				}
				else if (lowerkey.Equals("m_gradientdata.m_color_1"))
				{
					cep.Color1 = System.Convert.ToInt64(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_color_2"))
				{
					cep.Color2 = System.Convert.ToInt64(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_iangle"))
				{
					cep.ahw = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_pcenterx"))
				{
					cep.CenterX = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_pcentery"))
				{
					cep.CenterY = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_gradienttype"))
				{
					cep.GradientType = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_iusetwocolors"))
				{
					cep.UseTwoColors = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_ibrightness"))
				{
					cep.Brightness = System.Convert.ToInt16(value);
				}
				else if (lowerkey.Equals("m_gradientdata.m_color_bright"))
				{
					cep.BrightColor = System.Convert.ToInt64(value);
				}
			}
			catch (System.Exception __exception_)
			{
				// Every failure inside the chain ends here and is only logged, so the caller never
				// sees an exception. This covers a null key, a value of the wrong type, an Int16
				// overflow from Convert, or a null bxl. The target field keeps its previous value.
				System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				System.Console.WriteLine(__exception_.StackTrace);
			}
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Cla ret = new Cla(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Cla typeddestinationObj = (Cla)obj;
			// The caption and the gradient settings are deep-copied, so the copy can change them
			// without touching the source. The source's clb and cep must be non-null.
			clb = (ItemCaption)typeddestinationObj.clb.__getDeepCopy(GlobalContext);
			cld = typeddestinationObj.cld;
			cll = typeddestinationObj.cll;
			// bxl is shared with the source object, not deep-copied. Changes to the state
			// variables through either copy are visible in both.
			bxl = typeddestinationObj.bxl;
			clm = typeddestinationObj.clm;
			cln = typeddestinationObj.cln;
			DrawFrameInBack = typeddestinationObj.DrawFrameInBack;
			rq = typeddestinationObj.rq;
			cjk = typeddestinationObj.cjk;
			qv = typeddestinationObj.qv;
			ane = typeddestinationObj.ane;
			ceo = typeddestinationObj.ceo;
			cep = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)typeddestinationObj.cep.__getDeepCopy(GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			clb = new ItemCaption(GlobalContext);
			cld = 0;
			cll = false;
			bxl = null;
			// The default relative width is 60 percent of the element. The frame line is 1 pixel
			// wide, and the colours come from the shared context constants.
			clm = 60L;
			cln = true;
			DrawFrameInBack = true;
			rq = 1;
			cjk = 0;
			qv = context.Visuelembase.Constants2.ColorArgbSilver;
			ane = context.Visuelembase.Constants2.ColorArgbBlue;
			ceo = false;
			cep = new __Generated.visuelembase.GradientData(GlobalContext);
		}
		public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
	}
}
