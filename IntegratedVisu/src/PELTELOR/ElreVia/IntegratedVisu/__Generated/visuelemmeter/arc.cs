/*
 * Tracks an axis-aligned bounding box over points passed to the drawing calls, keeping the
 * smallest and largest X in jnf and jng and the smallest and largest Y in jnh and gdq. The methods
 * that receive a point collection hand it to khh, which reads four fixed slots, or to khf, which
 * reads a counted array. Both feed each point to khi, which widens the box. khg and khe then
 * report the width and height. Initialize must run before any points are fed, because the
 * constructor leaves every bound at zero and the box would then always contain the origin.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	using System;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.ConvertedIECCode;

	public class Arc : Cz, Cy, Ln
	{
		/// <summary>
		/// Sets every field to zero. It is reached from the constructor through arm, so a new Arc
		/// starts with a zero-size box at the origin rather than the empty-box values that
		/// Initialize sets.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			jnf = (short)0;
			jng = (short)0;
			jnh = (short)0;
			gdq = (short)0;
			khd = false;
		}
		
		/// <summary>
		/// Builds a new Arc, whose constructor zeroes the fields, then overwrites all five fields
		/// from this instance through __MOVE, so the copy ends with the same bounds and flag.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			visuelemmeter.Arc copyInstance = new visuelemmeter.Arc(GlobalContext);
			copyInstance.__MOVE(this, GlobalContext);
			return copyInstance;
		}

		/// <summary>
		/// Casts obj to Arc, so passing any other type throws InvalidCastException.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			visuelemmeter.Arc derivedInstance = (visuelemmeter.Arc)obj;
			this.jnf = derivedInstance.jnf;
			this.jng = derivedInstance.jng;
			this.jnh = derivedInstance.jnh;
			this.gdq = derivedInstance.gdq;
			this.khd = derivedInstance.khd;
		}
		
		/// <summary>
		/// Resets the fields through __init and always returns false; neither bool argument is
		/// read.
		/// </summary>
		public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool FBInit = false;
			return FBInit;
		}

		public Arc(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		/// <summary>
		/// The text and font arguments are not used for drawing here: only the four points of qk
		/// reach khh, which widens the box to include them, and the result is always false.
		/// </summary>
		public virtual bool rz(visuelembase.ChildSlots qk, visuelembase.FontSettings rg, char[] np, bool rh, long nb, bool qn, visuelembase.ClientData2 qo, visuelembase.RenderTarget qp, IGlobalContext GlobalContext)
		{
			qk = (visuelembase.ChildSlots)qk.__getDeepCopy(GlobalContext);
			rg = (visuelembase.FontSettings)rg.__getDeepCopy(GlobalContext);
			bool DrawText = false;
			this.khh(qk, GlobalContext);
			return DrawText;
		}

		/// <summary>
		/// Height of the box, found as the largest Y minus the smallest Y. The subtraction is done
		/// in int, so the span can exceed the short range. Example: after Initialize, the points
		/// (10,20) and (30,5) give gdq 20 minus jnh 5, which is 15.0. With no points fed since
		/// Initialize, the result is -32768 - 32767 = -65535.
		/// </summary>
		public virtual float khe(IGlobalContext GlobalContext)
		{
			float ReqXYToPercent = (float)0.0;
			ReqXYToPercent = (float)((float)((int)this.gdq-(int)this.jnh));
			return ReqXYToPercent;
		}

		public virtual bool sq(visuelembase.FontSettings nk, visuelembase.RenderTarget ew, IGlobalContext GlobalContext)
		{
			bool EvalDynProperties = false;
			return EvalDynProperties;
		}

		/// <summary>
		/// Only the four points of qk affect the state: they widen the box through khh, and the
		/// result is always false.
		/// </summary>
		public virtual bool qj(visuelembase.ChildSlots qk, short ql, visuelembase.ElementLook qm, visuelembase.FilledColorScheme on, bool qn, visuelembase.ClientData2 qo, visuelembase.RenderTarget qp, IGlobalContext GlobalContext)
		{
			qk = (visuelembase.ChildSlots)qk.__getDeepCopy(GlobalContext);
			qm = (visuelembase.ElementLook)qm.__getDeepCopy(GlobalContext);
			on = (visuelembase.FilledColorScheme)on.__getDeepCopy(GlobalContext);
			bool DrawCurve = false;
			this.khh(qk, GlobalContext);
			return DrawCurve;
		}

		/// <summary>
		/// Feeds the first qs.Index entries of qs.Items to khi. A count of zero or less runs no
		/// iterations and leaves the box unchanged. Index is a short, so the count must fit that
		/// range, and Items must hold at least that many entries or the indexing fails.
		/// </summary>
		public virtual void khf(visuelembase.ArrayElement qs, IGlobalContext GlobalContext)
		{
			qs = (visuelembase.ArrayElement)qs.__getDeepCopy(GlobalContext);
			short Index = 0;
			Index = (short)0;
			for (; (Index <= (qs.Index-(short)1)); Index++)
			{
				this.khi(qs.Items[(int)Index], GlobalContext);
			}
		}

		/// <summary>
		/// Widens the box with the four points of rj and always returns false; the other arguments
		/// are not read.
		/// </summary>
		public virtual bool ri(bool oj, bool ok, short ol, visuelembase.ChildSlots rj, bool qn, visuelembase.ClientData2 qo, visuelembase.RenderTarget qp, visuelembase.FrameColorSet on, IGlobalContext GlobalContext)
		{
			rj = (visuelembase.ChildSlots)rj.__getDeepCopy(GlobalContext);
			bool VisuElemInit = false;
			this.khh(rj, GlobalContext);
			return VisuElemInit;
		}

		public virtual bool sr(short pr, visuelembase.ClientData2 qo, IGlobalContext GlobalContext)
		{
			bool Additional = false;
			return Additional;
		}

		/// <summary>
		/// Always returns false; the strings are copied but not otherwise used.
		/// </summary>
		public virtual bool sj(__Predefined.__IecString mw, __Predefined.__IecString mx, short my, __Predefined.__IecString[] mz, bool na, long nb, long nc, ShortWrapper nd, visuelembase.RenderTarget qp, IGlobalContext GlobalContext)
		{
			mw = mw.__getDeepCopy();
			mx = mx.__getDeepCopy();
			bool CheckMessageBoxUsage = false;
			return CheckMessageBoxUsage;
		}

		/// <summary>
		/// Widens the box with the counted points of qs through khf and always returns false.
		/// </summary>
		public virtual bool qx(visuelembase.ArrayElement qs, short ot, visuelembase.ElementLook qm, visuelembase.FilledColorScheme on, bool qn, bool qy, visuelembase.ClientData2 qo, visuelembase.RenderTarget qp, IGlobalContext GlobalContext)
		{
			qs = (visuelembase.ArrayElement)qs.__getDeepCopy(GlobalContext);
			qm = (visuelembase.ElementLook)qm.__getDeepCopy(GlobalContext);
			on = (visuelembase.FilledColorScheme)on.__getDeepCopy(GlobalContext);
			bool DrawPolygon = false;
			this.khf(qs, GlobalContext);
			return DrawPolygon;
		}

		public virtual object sf(long sg, IGlobalContext GlobalContext)
		{
			object GetAdditionalStructure = null;
			return GetAdditionalStructure;
		}


		public virtual visuelembase.Mh rw(IGlobalContext GlobalContext)
		{
			visuelembase.Mh GetPlaceholder = new visuelembase.Mh(GlobalContext);
			return GetPlaceholder;
		}

		public virtual bool cp(visuelembase.ElementLook pm, visuelembase.FilledColorScheme pn, visuelembase.RenderTarget ew, IGlobalContext GlobalContext)
		{
			bool DrawCurve = false;
			return DrawCurve;
		}

		/// <summary>
		/// Does the same as qx: only the points in qs affect the box, and the result is always
		/// false.
		/// </summary>
		public virtual bool DrawPolygon(visuelembase.ArrayElement qs, short ot, visuelembase.ElementLook qm, visuelembase.FilledColorScheme on, visuelembase.ClientData2 qo, visuelembase.RenderTarget qp, IGlobalContext GlobalContext)
		{
			qs = (visuelembase.ArrayElement)qs.__getDeepCopy(GlobalContext);
			qm = (visuelembase.ElementLook)qm.__getDeepCopy(GlobalContext);
			on = (visuelembase.FilledColorScheme)on.__getDeepCopy(GlobalContext);
			bool DrawPolygon = false;
			this.khf(qs, GlobalContext);
			return DrawPolygon;
		}

		public virtual bool se(__Predefined.__IecString pa, __Predefined.__IecString pb, visuelembase.RenderTarget qp, IGlobalContext GlobalContext)
		{
			bool DrawLocale = false;
			return DrawLocale;
		}

		public virtual bool su(visuelembase.ArrayElement sv, IGlobalContext GlobalContext)
		{
			sv = (visuelembase.ArrayElement)sv.__getDeepCopy(GlobalContext);
			bool SetPolygonPointsCount = false;
			return SetPolygonPointsCount;
		}

		/// <summary>
		/// Does the same as rz: only the four slots of qk widen the box, and the result is false.
		/// </summary>
		public virtual bool DrawText(visuelembase.ChildSlots qk, visuelembase.FontSettings rg, char[] np, bool rh, long nb, visuelembase.ClientData2 qo, visuelembase.RenderTarget qp, IGlobalContext GlobalContext)
		{
			qk = (visuelembase.ChildSlots)qk.__getDeepCopy(GlobalContext);
			rg = (visuelembase.FontSettings)rg.__getDeepCopy(GlobalContext);
			bool DrawText = false;
			this.khh(qk, GlobalContext);
			return DrawText;
		}

		/// <summary>
		/// Always reports true, unlike the drawing methods; qk is copied but not otherwise read.
		/// </summary>
		public virtual bool rb(visuelembase.ChildSlots qk, visuelembase.ClientData2 qo, IGlobalContext GlobalContext)
		{
			qk = (visuelembase.ChildSlots)qk.__getDeepCopy(GlobalContext);
			bool DynPropertiesUsed = false;
			DynPropertiesUsed= true;
			return DynPropertiesUsed;
		}

		public virtual bool so(cmpvisuhandler.VisuPoint rl, cmpvisuhandler.VisuRectangle rm, bool rn, bool ro, bool rp, visuelembase.RenderTarget rr, IGlobalContext GlobalContext)
		{
			rl = (cmpvisuhandler.VisuPoint)rl.__getDeepCopy(GlobalContext);
			rm = (cmpvisuhandler.VisuRectangle)rm.__getDeepCopy(GlobalContext);
			bool StylePointsInit = false;
			return StylePointsInit;
		}

		/// <summary>
		/// Starts an empty box. The minimums are set to 32767 and the maximums to -32768, so the
		/// first point khi sees becomes both the minimum and the maximum on each axis. Without this
		/// call, the zeros left by __init stay inside the box.
		/// </summary>
		public virtual void Initialize(IGlobalContext GlobalContext)
		{
			this.jnf = (short)32767;
			this.jng = (short)-32768;
			this.jnh = (short)32767;
			this.gdq = (short)-32768;
			this.khd = false;
		}

		/// <summary>
		/// Width of the box, found as jng minus jnf in int. Example: X values of 10 and 30 give
		/// 20.0.
		/// </summary>
		public virtual float khg(IGlobalContext GlobalContext)
		{
			float ReqXYToAngle = (float)0.0;
			ReqXYToAngle = (float)((float)((int)this.jng-(int)this.jnf));
			return ReqXYToAngle;
		}

		/// <summary>
		/// Widens the box with the four points of qk and always returns false.
		/// </summary>
		public virtual bool rv(visuelembase.ChildSlots qk, short ql, visuelembase.ElementLook qm, visuelembase.FilledColorScheme on, visuelembase.ClientData2 qo, visuelembase.RenderTarget qp, IGlobalContext GlobalContext)
		{
			qk = (visuelembase.ChildSlots)qk.__getDeepCopy(GlobalContext);
			qm = (visuelembase.ElementLook)qm.__getDeepCopy(GlobalContext);
			on = (visuelembase.FilledColorScheme)on.__getDeepCopy(GlobalContext);
			bool ShowArc = false;
			this.khh(qk, GlobalContext);
			return ShowArc;
		}

		/// <summary>
		/// Visits slots 0 to 3 of qk.Items, so the slot array must have at least four entries or
		/// the indexing fails. It always returns false.
		/// </summary>
		public virtual bool khh(visuelembase.ChildSlots qk, IGlobalContext GlobalContext)
		{
			qk = (visuelembase.ChildSlots)qk.__getDeepCopy(GlobalContext);
			bool ShowPointsArrayBounds = false;
			short Cnt = 0;
			Cnt = (short)0;
			for (; (Cnt <= (short)3); Cnt++)
			{
				this.khi(qk.Items[(int)Cnt], GlobalContext);
			}
			return ShowPointsArrayBounds;
		}

		public virtual visuelembase.ChildSlots re(visuelembase.ChildSlots rd, IGlobalContext GlobalContext)
		{
			rd = (visuelembase.ChildSlots)rd.__getDeepCopy(GlobalContext);
			visuelembase.ChildSlots result;
			result = new visuelembase.ChildSlots(GlobalContext);
			return result;
		}

		/// <summary>
		/// Widens the box to include one point. The four tests are independent, so a single point
		/// can set both the minimum and the maximum on an axis, as happens with the first point
		/// after Initialize. Example: with a box spanning X 10 to 30, a point with X 40 raises jng
		/// to 40 and leaves jnf at 10.
		/// </summary>
		public virtual bool khi(cmpvisuhandler.VisuPoint azv, IGlobalContext GlobalContext)
		{
			azv = (cmpvisuhandler.VisuPoint)azv.__getDeepCopy(GlobalContext);
			bool ShowPointBounds = false;
			if ((azv.X>this.jng))
			{
				this.jng = azv.X;
			}
			if ((azv.X<this.jnf))
			{
				this.jnf = azv.X;
			}
			if ((azv.Y>this.gdq))
			{
				this.gdq = azv.Y;
			}
			if ((azv.Y<this.jnh))
			{
				this.jnh = azv.Y;
			}
			return ShowPointBounds;
		}

		public virtual bool sp(visuelembase.ElementLook pm, visuelembase.FilledColorScheme pn, visuelembase.RenderTarget ew, IGlobalContext GlobalContext)
		{
			bool EvalCurveProperties = false;
			return EvalCurveProperties;
		}

		public virtual void alb(IGlobalContext GlobalContext)
		{
		}

		public virtual bool sm(cmpvisuhandler.VisuPoint rl, cmpvisuhandler.VisuRectangle rm, bool rn, bool ro, bool rp, visuelembase.RenderTarget rr, IGlobalContext GlobalContext)
		{
			rl = (cmpvisuhandler.VisuPoint)rl.__getDeepCopy(GlobalContext);
			rm = (cmpvisuhandler.VisuRectangle)rm.__getDeepCopy(GlobalContext);
			bool SetPoint = false;
			return SetPoint;
		}


		public virtual bool rt(cmpvisuhandler.VisuRectangle og, IGlobalContext GlobalContext)
		{
			bool SetColor = false;
			return SetColor;
		}


		/// <summary>
		/// Always returns true; qs is copied but not otherwise read.
		/// </summary>
		public virtual bool sh(visuelembase.ArrayElement qs, visuelembase.ClientData2 qo, short si, IGlobalContext GlobalContext)
		{
			qs = (visuelembase.ArrayElement)qs.__getDeepCopy(GlobalContext);
			bool DynPathUsed = false;
			DynPathUsed= true;
			return DynPathUsed;
		}

		/// <summary>
		/// Returns a new default Mh; the argument does not affect the result.
		/// </summary>
		public virtual visuelembase.Mh ss(visuelembase.Mh st, IGlobalContext GlobalContext)
		{
			st = (visuelembase.Mh)st.__getDeepCopy(GlobalContext);
			visuelembase.Mh result;
			result = new visuelembase.Mh(GlobalContext);
			return result;
		}

		public virtual bool sk(__Predefined.__IecString mw, __Predefined.__IecString mx, short my, __Predefined.__IecString[] mz, bool na, long nb, visuelembase.No sl, long nc, ShortWrapper nd, visuelembase.RenderTarget qp, IGlobalContext GlobalContext)
		{
			mw = mw.__getDeepCopy();
			mx = mx.__getDeepCopy();
			sl = (visuelembase.No)sl.__getDeepCopy(GlobalContext);
			bool CheckMessageBoxUsage = false;
			return CheckMessageBoxUsage;
		}

		/// <summary>
		/// Returns a new default VisuPoint; the value of sz is not carried into the result.
		/// </summary>
		public virtual cmpvisuhandler.VisuPoint sy(cmpvisuhandler.VisuPoint sz, IGlobalContext GlobalContext)
		{
			sz = (cmpvisuhandler.VisuPoint)sz.__getDeepCopy(GlobalContext);
			cmpvisuhandler.VisuPoint result;
			result = new cmpvisuhandler.VisuPoint(GlobalContext);
			return result;
		}

		/// <summary>
		/// Smallest X seen; khg subtracts it from jng.
		/// </summary>
		public short jnf;
		/// <summary>
		/// Largest X seen.
		/// </summary>
		public short jng;
		/// <summary>
		/// Smallest Y seen; khe subtracts it from gdq.
		/// </summary>
		public short jnh;
		/// <summary>
		/// Largest Y seen.
		/// </summary>
		public short gdq;
		/// <summary>
		/// Set to false by __init and Initialize and copied by __MOVE; no other code in this class
		/// reads or changes it.
		/// </summary>
		public bool khd;
	}
}
#pragma warning restore 109
