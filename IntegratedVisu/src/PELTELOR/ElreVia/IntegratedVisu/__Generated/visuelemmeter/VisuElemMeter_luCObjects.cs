/*
 * Holds four numeric fields whose defaults come from __init, reached from the constructor through
 * arm; deep copies build a fresh instance, then overwrite its fields through __MOVE. Mmp only
 * holds two short constants.
 */
using System;
using System.Windows.Forms;


using System.CodeDom;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	public class Mmo
	{
		
		public short axh;
		
		public long mjw;
		
		public short mlj;
		
		public short mlk;
		
		public Mmo(IGlobalContext GlobalContext)
		{
			arm((Boolean) (false), (Boolean) (false), GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			axh = (System.Int16) 0;
			// The UInt32 value widens to long unchanged, so mjw starts at 4294967295, not -1.
			mjw = (System.UInt32) 4294967295;
			mlj = (System.Int16) 220;
			mlk = (System.Int16) (-40);
		}
		
		public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			Mmo copy = new Mmo(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException when obj is not an Mmo.
			Mmo temp = (Mmo) obj;
			axh = temp.axh;
			mjw = temp.mjw;
			mlj = temp.mlj;
			mlk = temp.mlk;
		}
		
		/// <summary>
		/// Ignores both flags, resets every field to its default and always returns false.
		/// </summary>
		public virtual System.Boolean arm(System.Boolean dqc, System.Boolean baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			Boolean result;
			result = false;
			return result;
		}
	}
	
	public class Mmp
	{
		
		public const short Mmq = 6;
		
		public const short Mmr = 7;
	}
}
