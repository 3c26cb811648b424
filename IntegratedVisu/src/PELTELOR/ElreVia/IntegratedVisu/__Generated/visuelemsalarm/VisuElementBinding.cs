/*
 * Connects one visual element to up to five optional online links: two text links, a numeric value
 * link, a secondary numeric link and a bool link. Every read and write first checks that its link
 * is non-null. A missing link makes reads return a default (false, 0 or a freshly constructed
 * __IecString) and makes writes do nothing; the Has methods report which links exist. Writes pass
 * the stored Client as clientData, so SetClientData must come before a write for that client to be
 * attached. __MOVE and __getDeepCopy copy the link references, so a copy talks to the same links.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class VisuElementBinding 
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 Client;
		
		public long FullMask;
		
		public long AlphaMask;
		
		public bool IsBound;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding TextOutputLink;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue ValueLink;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding TextInputLink;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue SecondaryValueLink;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable BoolLink;
		
		public VisuElementBinding(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			ResetState(retainFlag:false,copyFlag:false,GlobalContext:GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			Client = null;
			FullMask = 0xFFFFFFFFL;
			AlphaMask = 0xFF000000L;
			IsBound = false;
			TextOutputLink = null;
			ValueLink = null;
			TextInputLink = null;
			SecondaryValueLink = null;
			BoolLink = null;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.VisuElementBinding __tmpValRetVal = new VisuElementBinding(GlobalContext:GlobalContext);
			((VisuElementBinding)__tmpValRetVal).__MOVE(obj:(VisuElementBinding)this,GlobalContext:GlobalContext);
			return ((VisuElementBinding)__tmpValRetVal);
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			
			VisuElementBinding __tmpCastObj = (VisuElementBinding)obj;
			Client = __tmpCastObj.Client;
			FullMask = __tmpCastObj.FullMask;
			AlphaMask = __tmpCastObj.AlphaMask;
			IsBound = __tmpCastObj.IsBound;
			TextOutputLink = __tmpCastObj.TextOutputLink;
			ValueLink = __tmpCastObj.ValueLink;
			TextInputLink = __tmpCastObj.TextInputLink;
			SecondaryValueLink = __tmpCastObj.SecondaryValueLink;
			BoolLink = __tmpCastObj.BoolLink;
		}
		
		/// <summary>
		/// Both flags are ignored. Resetting through __init drops every link and the client, so the
		/// element has to be rebound afterwards.
		/// </summary>
		public virtual bool ResetState(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			
			bool bk = default(bool);
			__init(GlobalContext:GlobalContext);
			
			//return value
			return bk;
		}
		
		public virtual bool ReadBool(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			bool bk = default(bool);
			
			// Without a bool link the result stays false, so a missing link and a false value look
			// the same to the caller.
			if(BoolLink!=null)
			{
				bk = BoolLink.GetValue(GlobalContext:GlobalContext);
			}
			
			//return value
			return bk;
		}
		
		public virtual int ReadValue(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			int bk = default(int);
			
			if(ValueLink!=null)
			{
				// The float reading goes through REAL_TO_UINT, and & 0xFFFF then keeps only the
				// low 16 bits, so the result lies in 0..65535. For example, a converted value of
				// 70000 (0x11170) becomes 0x1170, which is 4464.
				bk = (int)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_UINT((float)ValueLink.GetValue(GlobalContext:GlobalContext)) & 0xFFFF);
			}
			
			//return value
			return bk;
		}
		
		public virtual void WriteValue(int value, IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			
			if(ValueLink!=null)
			{
				// The int is sent as a float, which holds integers exactly only up to 2^24; for
				// example, 16777217 is written as 16777216.
				ValueLink.WriteValue(value:(float)value, clientData:Client, mode:10, GlobalContext:GlobalContext);
			}
		}
		
		public virtual bool HasValueLink(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			bool bk = default(bool);
			bk = ValueLink!=null;
			
			//return value
			return bk;
		}
		
		public virtual void WriteBool(bool value, IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			
			if(BoolLink!=null)
			{
				// Unlike the numeric and text writes, the bool write goes through ApplyValue with
				// index 11 rather than WriteValue with mode 10.
				BoolLink.ApplyValue(value:value, clientData:Client, index:11, GlobalContext:GlobalContext);
			}
		}
		
		public virtual bool HasTextInput(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			bool bk = default(bool);
			bk = TextInputLink!=null;
			
			//return value
			return bk;
		}
		
		public virtual void WriteSecondaryValue(int value, IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			
			if(SecondaryValueLink!=null)
			{
				// Uses the same int-to-float conversion as WriteValue, so large values lose
				// precision in the same way.
				SecondaryValueLink.WriteValue(value:(float)value, clientData:Client, mode:10, GlobalContext:GlobalContext);
			}
		}
		
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ReadTextInput(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString bk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			
			if(TextInputLink!=null)
			{
				// The link's value is moved into a fresh instance, so the caller gets its own
				// __IecString and not the link's object; with no link, the fresh instance is
				// returned as constructed.
				bk.__MOVE(TextInputLink.GetValue(GlobalContext:GlobalContext));
			}
			
			//return value
			return bk;
		}
		
		public virtual void WriteTextOutput(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			// Handing the link a deep copy means it receives a different instance from the
			// caller's, so later changes to the caller's string do not reach the object passed on
			// here.
			text = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)text.__getDeepCopy();
			
			if(TextOutputLink!=null)
			{
				TextOutputLink.WriteValue(value:text, clientData:Client, mode:10, GlobalContext:GlobalContext);
			}
		}
		
		public virtual bool HasTextOutput(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			bool bk = default(bool);
			bk = TextOutputLink!=null;
			
			//return value
			return bk;
		}
		
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ReadTextOutput(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString bk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			
			if(TextOutputLink!=null)
			{
				bk.__MOVE(TextOutputLink.GetValue(GlobalContext:GlobalContext));
			}
			
			//return value
			return bk;
		}
		
		public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
		{
			
			bool bk = default(bool);
			// Only stores the client for later writes; no read uses it, and the return value is
			// false.
			this.Client = clientData;
			
			//return value
			return bk;
		}
		
		public virtual void WriteTextInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			// As in WriteTextOutput, the text is deep-copied before it is handed to the link.
			text = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)text.__getDeepCopy();
			
			if(TextInputLink!=null)
			{
				TextInputLink.WriteValue(value:text, clientData:Client, mode:10, GlobalContext:GlobalContext);
			}
		}
		
		public virtual void NotifyUpdate(IGlobalContext GlobalContext)
		{
		}
		
		public virtual int ReadSecondaryValue(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			int bk = default(int);
			
			if(SecondaryValueLink!=null)
			{
				// Unlike ReadValue, the secondary value is converted with REAL_TO_DINT and is not
				// masked to 16 bits.
				bk = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT((float)SecondaryValueLink.GetValue(GlobalContext:GlobalContext));
			}
			
			//return value
			return bk;
		}
		
		public virtual bool HasSecondaryValue(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			bool bk = default(bool);
			bk = SecondaryValueLink!=null;
			
			//return value
			return bk;
		}
	}

}
