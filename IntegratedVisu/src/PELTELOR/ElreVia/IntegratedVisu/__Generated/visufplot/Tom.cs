/*
 * Pairs an Rso, exposed through rdi as an IDisplayDriver, with a Too, exposed through toz as a
 * Top, and keeps rdi and toz pointing at those instances after both __init and __MOVE. smp, tpa
 * and tpe load the element, client data, render target, measurer, array and text into them. tpc
 * and tpd reduce corner slots or a rectangle to a top-left point plus two values from f.Visufplot.
 * BeginDrawing forwards these to rdi, keeps the result in ton.tox and returns ton as the Top.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System.Windows.Forms;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	public class Tom {
		public Rso rsn;
		public Too ton;
		public IDisplayDriver rdi;
		public Top toz;
		public ShapePoint ojf;

		public Tom(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			rsn = new Rso(GlobalContext);
			ton = new Too(GlobalContext);
			rdi = rsn;
			toz = ton;
			ojf = new ShapePoint(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Tom __res = new Tom(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Tom from = (Tom) obj;
			// Deep-copies the measurer holder and the context object; rdi and toz point at the
			// copies made on the two lines above, as after __init.
			this.rsn = (Rso) from.rsn.__getDeepCopy(GlobalContext);
			this.ton = (Too) from.ton.__getDeepCopy(GlobalContext);
			this.rdi = this.rsn;
			this.toz = this.ton;
			this.ojf = (ShapePoint) from.ojf.__getDeepCopy(GlobalContext);
		}

		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}

		public virtual void alb(IGlobalContext GlobalContext) { }

		/// <summary>
		/// Stores the measurer and array on ton only; rsn does not receive them.
		/// </summary>
		public virtual void tpa(IStringApproxMeasurer2 rpv, short[] rpw, IGlobalContext GlobalContext) {
			ton.sed = rpv;
			ton.see = rpw;
		}

		/// <summary>
		/// Works on a copy of rd and reads only the top-left and bottom-right corner slots, so
		/// other slots do not affect the area.
		/// </summary>
		public virtual Top tpc(ChildSlots rd, IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			rd = (ChildSlots) rd.__getDeepCopy(GlobalContext);
			Top result = null;
			VisuRectangle area = new VisuRectangle(GlobalContext);
			area.TopLeft.X = rd.Items[(int) f.Visuelembase.Constants2.CornerTopLeft].X;
			area.TopLeft.Y = rd.Items[(int) f.Visuelembase.Constants2.CornerTopLeft].Y;
			area.BottomRight.X = rd.Items[(int) f.Visuelembase.Constants2.CornerBottomRight].X;
			area.BottomRight.Y = rd.Items[(int) f.Visuelembase.Constants2.CornerBottomRight].Y;
			result = this.BeginDrawing(area.TopLeft.X, area.TopLeft.Y, f.Visufplot.tpf(area, GlobalContext), f.Visufplot.tpg(area, GlobalContext), GlobalContext);
			return result;
		}

		public virtual Top tpd(VisuRectangle rd, IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			rd = (VisuRectangle) rd.__getDeepCopy(GlobalContext);
			Top result = null;
			result = this.BeginDrawing(rd.TopLeft.X, rd.TopLeft.Y, f.Visufplot.tpf(rd, GlobalContext), f.Visufplot.tpg(rd, GlobalContext), GlobalContext);
			return result;
		}

		/// <summary>
		/// Gives both objects the same three references, so rsn and ton work with the same element,
		/// client data and render target.
		/// </summary>
		public virtual void smp(visuelembase.VisualElement gvq, ClientData2 qo, RenderTarget qp, IGlobalContext GlobalContext) {
			this.rsn.rsy = gvq;
			this.rsn.rsz = qo;
			this.rsn.rta = qp;
			this.ton.rsy = gvq;
			this.ton.rsz = qo;
			this.ton.rta = qp;
		}

		public virtual void tpe(__IecString gvt, IGlobalContext GlobalContext) {
			this.ton.toy = gvt;
		}

		/// <summary>
		/// The driver call goes through rdi, which is rsn. The caller gets ton back instead, with
		/// the driver's return value held in its tox field.
		/// </summary>
		public virtual Top BeginDrawing(int cjn, int cjo, int rtt, int rtu, IGlobalContext GlobalContext) {
			Top result = null;
			this.ton.tox = this.rdi.BeginDrawing(cjn, cjo, rtt, rtu, GlobalContext);
			result = this.toz;
			return result;
		}
	}
}
