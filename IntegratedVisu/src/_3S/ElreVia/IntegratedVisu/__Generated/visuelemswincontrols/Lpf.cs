/*
 * Keeps a two-index cursor (k and l in ads) inside a window whose scroll offsets are read through
 * mhi and mke and written through mlx and meb. Input reaches ads, which moves the cursor, scrolls
 * when it hits an edge, stores the absolute position in iqn and the relative one in ltr/ltq, then
 * hands rectangles to f.Visuelembase.Bq. Geometry members (mls, mlt, mlu, mlo) derive rectangles
 * and counts from amh and the step size lxi. Most state lives in iqn, which is compared with E.yd
 * before use; its flag lsq decides whether setters write into iqn or into the element's own
 * fields.
 */
using _3S.ElreVia.ConvertedIECCode;
using System;
using System.Windows.Forms;
using _3S.ElreVia;
using _3S.ElreVia.IntegratedVisu;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.VisuGenerated;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	public partial class Lpf : IVisualElementIEC3, Df, Hl, Ie, Ijr, Ilk, Cqb, IVariableOwner {

		/// <summary>
		/// Shifts the stored offsets iqn.lsk/lsl by the vector gvf, clamped at zero from below. For
		/// example, lsk=3 and vf=-5 gives -2, which becomes 0. Convert.ToInt16 throws
		/// OverflowException if a sum leaves the short range.
		/// </summary>
		public virtual void mkh(V gvf, IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			// The deep copy means the caller's V is never touched by this method.
			gvf = (V) gvf.__getDeepCopy(GlobalContext);
			var i = (short)0;
			var j = (short)0;
			if (iqn != f.Visuelembase.E.yd) {
				iqn.lsk = Math.Max((short)0, System.Convert.ToInt16(iqn.lsk + gvf.vf));
				iqn.lsl = Math.Max((short)0, System.Convert.ToInt16(iqn.lsl + gvf.vg));
				// lpm and lpi are refreshed before mhl receives the new offsets and before
				// mlt(false) recomputes lxl from the current geometry.
				lpm.ban(true, GlobalContext);
				lpm.Update(GlobalContext);
				lpi.ban(true, GlobalContext);
				lpi.Update(GlobalContext);
				this.mhl(iqn.lsk, iqn.lsl, GlobalContext);
				this.mlt(false, GlobalContext);
			}
		}
		
		/// <summary>
		/// Returns the negation of Visuelembase.jdi for ami; the two locals only carry that value
		/// through.
		/// </summary>
		public virtual bool mki(IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = Convert.ToBoolean(0);
			var j = Convert.ToBoolean(0);
			j = System.Convert.ToBoolean(!f.Visuelembase.jdi(ami, GlobalContext));
			i = j;
			return i;
		}
		
		/// <summary>
		/// Builds a Lyc for index lqd and passes it to mje. The first mel call, with 0, is made
		/// only to keep its vn.vf. The rectangle is then rebuilt from mij() and gets that saved
		/// value back, so its first coordinate comes from index 0 and the rest from mij.
		/// </summary>
		public virtual void mkj(short lqd, IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = new Lyc(GlobalContext);
			var j = (short)0;
			i.rd = this.mel((short)(0), lqd, GlobalContext);
			j = i.rd.vn.vf;
			i.rd = this.mel(this.mij(GlobalContext), lqd, GlobalContext);
			i.rd.vn.vf = j;
			if (this.miq(GlobalContext)) {
				// Bu with Lqp.lrn is applied only when miq holds, before the transform through sw.
				f.Visuelembase.Bu(i.rd, f.Visuelemswincontrols.Lqp.lrn, GlobalContext);
			}
			i.rd = ami.agg.ahg.sw(i.rd, GlobalContext);
			// Masking with 4294967295L keeps the low 32 bits, so ToUInt32 accepts negative
			// results. For example, -1 becomes 4294967295.
			i.agl = System.Convert.ToUInt32(this.lxx(lqd, GlobalContext)&4294967295L);
			this.mje(i, lqd, GlobalContext);
		}
		
		/// <summary>
		/// Returns false without reading uc. mkl, mkx, mkz, mlb, mle, mlf, mlg, mli, mlp and mlr
		/// likewise return a fixed false or zero.
		/// </summary>
		public virtual bool mkk(short uc, IGlobalContext GlobalContext) {
			
			var f = Convert.ToBoolean(0);
			return f;
		}
		
		public virtual short mkl(IGlobalContext GlobalContext) {
			
			var f = (short)0;
			return f;
		}
		
		/// <summary>
		/// Fetches the Mkn for lqc and only proceeds when both it and its mkp differ from E.yd. It
		/// fills the shared request object bff with lqc, the code Lqp.lqx, mkp and mkq, then
		/// dispatches it.
		/// </summary>
		public virtual void mkv(short lqc, short moo, IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = (Mkn)null;
			var j = Convert.ToBoolean(0);
			i = this.mid(lqc, GlobalContext).mqk(GlobalContext);
			if (i != f.Visuelembase.E.yd && i.mkp != f.Visuelembase.E.yd) {
				bff.lqc = lqc;
				bff.lqa = f.Visuelemswincontrols.Lqp.lqx;
				bff.lqj = i.mkp;
				bff.lqk = i.mkq;
				if (j) {
					var k = i;
					this.mfa(k, GlobalContext);
				} else {
					lxf.ElementCall(this, amm, bff, GlobalContext);
				}
				// mid(lqc) is evaluated again here, after the dispatch, and mql is called on that
				// result.
				this.mid(lqc, GlobalContext).mql(GlobalContext);
			}
		}
		
		/// <summary>
		/// mrb indexes iqn.lsz directly, with no range check, and that entry's fields are forwarded
		/// to ccd in a fixed order.
		/// </summary>
		public virtual void mkw(Ceg mgb, short mrb, IGlobalContext GlobalContext) {
			
			mgb.ccd(mrb, iqn.lsz[mrb].byd, iqn.lsz[mrb].bym, iqn.lsz[mrb].byn, iqn.lsz[mrb].bjq.vf, iqn.lsz[mrb].bjq.vg, GlobalContext);
		}
		
		public virtual bool mkx(short lzk, IGlobalContext GlobalContext) {
			
			var f = Convert.ToBoolean(0);
			return f;
		}
		
		public virtual void mky(short lyr, Dz qo, IGlobalContext GlobalContext) {
			
		}
		
		public virtual short mkz(IGlobalContext GlobalContext) {
			
			var f = (short)0;
			var i = (short)0;
			f = i;
			return f;
		}
		
		public virtual bool mla(short lyr, short moq, IGlobalContext GlobalContext) {
			
			var f = Convert.ToBoolean(0);
			return f;
		}
		
		/// <summary>
		/// Appends "]" to the text of lzl + lxk, giving the closing part passed to bge. For
		/// example, lzl=2 and lxk=1 give "3]". __lit60 is passed unchanged as the opening part.
		/// </summary>
		public virtual __IecString bgi(__IecString bgj, short lzl, IGlobalContext GlobalContext) {
			
			bgj = bgj.__getDeepCopy();
			var f = new __IecString();
			var i = new __IecString();
			var j = new __IecString();
			i.__MOVE(__GlobalContext.__lit60);
			j.__MOVE(__IecString.__CONCAT(__ConversionFunctions.INT_TO_STRING((short)(lzl + lxk)), "]"));
			f.__MOVE(this.bge(bgj, i, j, GlobalContext));
			return f;
		}
		
		public virtual short mlb(IGlobalContext GlobalContext) {
			
			var f = (short)0;
			var i = (short)0;
			f = i;
			return f;
		}
		
		/// <summary>
		/// Returns a 1 by 1 V whatever mol is.
		/// </summary>
		public virtual V mlc(bool mol, IGlobalContext GlobalContext) {
			
			var f = new V(GlobalContext);
			f.vf = System.Convert.ToInt16(1);
			f.vg = System.Convert.ToInt16(1);
			return f;
		}
		
		/// <summary>
		/// Sends bff through lxf with request code Lqp.lqw and returns bff.lqi read after the call,
		/// so the receiver can replace the array. When lxf equals E.yd, nothing is sent and null
		/// comes back.
		/// </summary>
		public virtual char[] mld(short mm, short lqc, char[] uu, IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			char[] i = null;
			if (lxf != f.Visuelembase.E.yd) {
				bff.lqh = mm;
				bff.lqc = lqc;
				bff.lqi = uu;
				bff.lqa = f.Visuelemswincontrols.Lqp.lqw;
				lxf.ElementCall(this, amm, bff, GlobalContext);
				i = bff.lqi;
			}
			return i;
		}
		
		/// <summary>
		/// Returns a status that starts at Cv.aay. It becomes Cv.aaz when the move is refused or
		/// runs off an end, and Cv.abd when the window was scrolled or the l cursor moved. k is the
		/// index relative to the first shown index mhi(), and l is the index relative to mke().
		/// </summary>
		public virtual long ads(Dz qo, Du ux, Du uy, long acf, long acg, short ada, short adb, short adc, IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = (long)0;
			var j = (short)0;
			var k = (short)0;
			var l = (short)0;
			var m = (IVisualElementIEC)null;
			var n = (short)0;
			var o = (short)0;
			var p = f.Visuelembase.Cv.aay;
			var q = (short)0;
			var r = new Em(GlobalContext);
			var s = new Fe(GlobalContext);
			// When acy() is false, nothing moves and the result is aaz.
			if (this.acy(GlobalContext)) {
				if (f.Visuelembase.Bp(ux, uy, ada, adb, adc, GlobalContext)) {
					// If iqn holds a saved absolute position (lsg and lsh both set), it is turned
					// back into relative indexes by subtracting the current scroll offsets.
					// Otherwise mio derives them from the entry after adc in ux.afp.
					if (iqn.lsg && iqn.lsh) {
						k = (short)(iqn.lse - this.mhi(GlobalContext));
						l = (short)(iqn.lsf - this.mke(GlobalContext));
					} else {
						j = ux.afp[adc+1];
						var t = new ShortWrapper((short)0);
						var u = new ShortWrapper((short)0);
						this.mio(j, t, u, GlobalContext);
						l = t.value;
						k = u.value;
					}
					o = this.lyq(GlobalContext);
					// Without mic, n stays 0, so the "last index" tests against n-1 can never
					// match.
					if (this.mic(GlobalContext)) {
						n = this.mhq((short)(0), GlobalContext);
					}
					q = this.mbq(GlobalContext);
					// With mfj set, aam steps k only. At the last absolute index n-1 it yields
					// aaz. At the last shown slot mbo()-1 it scrolls mhi by one and k stays put.
					// For example, mhi=10, mbo=5, k=4, n=20 gives mlx(11).
					if (acf == f.Visuelembase.Cv.aam) {
						if (this.mfj(GlobalContext)) {
							if (this.mhi(GlobalContext) + k == n - 1) {
								p = (long)(f.Visuelembase.Cv.aaz&4294967295L);
							} else {
								if (k == this.mbo(GlobalContext) - 1) {
									this.mlx((short)(this.mhi(GlobalContext) + 1), GlobalContext);
								} else {
									k = System.Convert.ToInt16(k + 1);
								}
							}
						} else {
							// Without mfj, aam steps l and wraps into the next k with l and the
							// mke offset reset to 0 once l reaches the last index o-1. With q=5,
							// l=4, mke=0 and o=10, the window scrolls via meb(1), l stays at 4 and
							// the result is abd.
							if (this.mke(GlobalContext) + l == o - 1) {
								if (this.mhi(GlobalContext) + k == n - 1) {
									p = (long)(f.Visuelembase.Cv.aaz&4294967295L);
								} else {
									if (k == this.mbo(GlobalContext) - 1) {
										this.mlx((short)(this.mhi(GlobalContext) + 1), GlobalContext);
										this.meb((short)(0), GlobalContext);
										l = System.Convert.ToInt16(0);
									} else {
										k = System.Convert.ToInt16(k + 1);
										this.meb((short)(0), GlobalContext);
										l = System.Convert.ToInt16(0);
									}
								}
							} else {
								if (l >= q - 1) {
									this.meb((short)(this.mke(GlobalContext) + 1), GlobalContext);
									l = System.Convert.ToInt16(q - 1);
									p = (long)(f.Visuelembase.Cv.abd&4294967295L);
								} else {
									if (l < q) {
										l = System.Convert.ToInt16(l + 1);
									}
								}
							}
						}
					} else if (acf == f.Visuelembase.Cv.aan) {
						// aan mirrors aam backwards. When l wraps to the previous k, it restarts
						// at mbm(). In the non-mfj branches, & evaluates both of its calls every
						// time.
						if (this.mfj(GlobalContext)) {
							if (k == 0 && this.mhi(GlobalContext) == 0) {
								p = (long)(f.Visuelembase.Cv.aaz&4294967295L);
							} else {
								if (k == 0 && this.mhi(GlobalContext) > 0) {
									this.mlx((short)(this.mhi(GlobalContext) - 1), GlobalContext);
								} else {
									if (k > 0) {
										k = System.Convert.ToInt16(k - 1);
									}
								}
							}
						} else {
							if (l == 0&this.mke(GlobalContext) == 0) {
								if (k == 0&this.mhi(GlobalContext) == 0) {
									p = (long)(f.Visuelembase.Cv.aaz&4294967295L);
								} else {
									if (k == 0&this.mhi(GlobalContext) > 0) {
										this.mlx((short)(this.mhi(GlobalContext) - 1), GlobalContext);
										l = System.Convert.ToInt16(this.mbm(GlobalContext));
									} else {
										if (k > 0) {
											k = System.Convert.ToInt16(k - 1);
											l = System.Convert.ToInt16(this.mbm(GlobalContext));
										}
									}
								}
							} else {
								if (l == 0&this.mke(GlobalContext) > 0) {
									this.meb((short)(this.mke(GlobalContext) - 1), GlobalContext);
									p = (long)(f.Visuelembase.Cv.abd&4294967295L);
								} else {
									if (l > 0) {
										l = System.Convert.ToInt16(l - 1);
									}
								}
							}
						}
					} else if (acf == f.Visuelembase.Cv.aao) {
						// aao resets both offsets and both indexes to 0; aap changes nothing.
						this.meb((short)(0), GlobalContext);
						this.mlx((short)(0), GlobalContext);
						k = System.Convert.ToInt16(0);
						l = System.Convert.ToInt16(0);
					} else if (acf == f.Visuelembase.Cv.aap) {
					} else if (acf == f.Visuelembase.Cv.aaq) {
						// aaq and aas move only l, and only when mfj is off; each step that
						// succeeds reports abd.
						if (!this.mfj(GlobalContext)) {
							if (l == 0&this.mke(GlobalContext) == 0) {
								p = (long)(f.Visuelembase.Cv.aaz&4294967295L);
							} else {
								if (l == 0&this.mke(GlobalContext) > 0) {
									this.meb((short)(this.mke(GlobalContext) - 1), GlobalContext);
									p = (long)(f.Visuelembase.Cv.abd&4294967295L);
								} else {
									if (l > 0) {
										l = System.Convert.ToInt16(l - 1);
										p = (long)(f.Visuelembase.Cv.abd&4294967295L);
									}
								}
							}
						}
					} else if (acf == f.Visuelembase.Cv.aas) {
						if (!this.mfj(GlobalContext)) {
							if (this.mke(GlobalContext) + l == o - 1) {
								p = (long)(f.Visuelembase.Cv.aaz&4294967295L);
							} else {
								if (l >= q - 1) {
									this.meb((short)(this.mke(GlobalContext) + 1), GlobalContext);
									l = System.Convert.ToInt16(q - 1);
									p = (long)(f.Visuelembase.Cv.abd&4294967295L);
								} else {
									if (l < q) {
										l = System.Convert.ToInt16(l + 1);
										p = (long)(f.Visuelembase.Cv.abd&4294967295L);
									}
								}
							}
						}
					} else if (acf == f.Visuelembase.Cv.aar) {
						// aar and aat move only k. Scrolling reports abd in aar only without mfj,
						// and in aat only with mfj.
						if (this.mfj(GlobalContext)) {
							if (k == 0 && this.mhi(GlobalContext) == 0) {
								p = (long)(f.Visuelembase.Cv.aaz&4294967295L);
							} else {
								if (k == 0 && this.mhi(GlobalContext) > 0) {
									this.mlx((short)(this.mhi(GlobalContext) - 1), GlobalContext);
								} else {
									if (k > 0) {
										k = System.Convert.ToInt16(k - 1);
									}
								}
							}
						} else {
							if (k == 0&this.mhi(GlobalContext) == 0) {
								p = (long)(f.Visuelembase.Cv.aaz&4294967295L);
							} else {
								if (k == 0&this.mhi(GlobalContext) > 0) {
									this.mlx((short)(this.mhi(GlobalContext) - 1), GlobalContext);
									p = (long)(f.Visuelembase.Cv.abd&4294967295L);
								} else {
									if (k > 0) {
										k = System.Convert.ToInt16(k - 1);
									}
								}
							}
						}
					} else if (acf == f.Visuelembase.Cv.aat) {
						if (!this.mfj(GlobalContext)) {
							if (this.mhi(GlobalContext) + k == n - 1) {
								p = (long)(f.Visuelembase.Cv.aaz&4294967295L);
							} else {
								if (k == this.mbo(GlobalContext) - 1) {
									this.mlx((short)(this.mhi(GlobalContext) + 1), GlobalContext);
								} else {
									k = System.Convert.ToInt16(k + 1);
								}
							}
						} else {
							if (this.mhi(GlobalContext) + k == n - 1) {
								p = (long)(f.Visuelembase.Cv.aaz&4294967295L);
							} else {
								if (k == this.mbo(GlobalContext) - 1) {
									this.mlx((short)(this.mhi(GlobalContext) + 1), GlobalContext);
									p = (long)(f.Visuelembase.Cv.abd&4294967295L);
								} else {
									k = System.Convert.ToInt16(k + 1);
								}
							}
						}
					} else {
					}
				} else {
					// When Bp rejects the input, the last stored indexes from ltw are reused. Any
					// index outside 0..iqn.ltd-1 or 0..lxh-1 falls back to 0.
					k = System.Convert.ToInt16(ltw.ltr);
					l = System.Convert.ToInt16(ltw.ltq);
					if (k < 0 | iqn.ltd <= k) {
						k = System.Convert.ToInt16(0);
					}
					if (l < 0 | lxh <= l) {
						l = System.Convert.ToInt16(0);
					}
				}
			} else {
				p = (long)(f.Visuelembase.Cv.aaz&4294967295L);
			}
			// Only a result of aay or abd commits the move: first the element's own rectangle,
			// then a sub-rectangle one level deeper (adc + 1), is handed to Bq.
			if (p == f.Visuelembase.Cv.aay | p == f.Visuelembase.Cv.abd) {
				f.Visuelembase.Bq(ami, uy, (Fe)this.GetSurroundingRect(GlobalContext), ada, adb, adc, GlobalContext);
				if (!this.mfj(GlobalContext)) {
					j = System.Convert.ToInt16(this.mez(l, k, GlobalContext));
					// mkg receives the absolute l index but the relative k. If it finds no
					// element, the result turns into aaz and nothing is stored.
					m = this.mkg(System.Convert.ToInt16(this.mke(GlobalContext) + l), k, GlobalContext);
					if (m != f.Visuelembase.E.yd) {
						uy.afq = this;
						f.Visuelembase.Bq(ami, uy, (Fe)m.GetSurroundingRect(GlobalContext), j, j, System.Convert.ToInt16(adc + 1), GlobalContext);
						ltq = l;
						ltr = k;
						iqn.lse = System.Convert.ToInt16(this.mhi(GlobalContext) + k);
						iqn.lsf = System.Convert.ToInt16(this.mke(GlobalContext) + l);
						iqn.lsg = System.Convert.ToBoolean(1);
						iqn.lsh = System.Convert.ToBoolean(1);
						this.miv(true, k, GlobalContext);
						this.miw(true, l, GlobalContext);
					} else {
						p = (long)(f.Visuelembase.Cv.aaz&4294967295L);
					}
				} else {
					// With mfj, the rectangle comes from mkd(k), l is stored as 0 and the absolute
					// one as mke(), and lsg is cleared so the next call rebuilds the position from
					// ux.
					j = System.Convert.ToInt16(this.mez(this.mke(GlobalContext), k, GlobalContext));
					r = this.mkd(k, GlobalContext);
					s = f.Visuelembase.Cg(r, GlobalContext);
					uy.afq = this;
					f.Visuelembase.Bq(ami, uy, s, j, j, System.Convert.ToInt16(adc + 1), GlobalContext);
					ltq = System.Convert.ToInt16(0);
					ltr = k;
					iqn.lse = System.Convert.ToInt16(this.mhi(GlobalContext) + k);
					iqn.lsf = System.Convert.ToInt16(this.mke(GlobalContext));
					iqn.lsg = System.Convert.ToBoolean(0);
					iqn.lsh = System.Convert.ToBoolean(1);
					this.miv(true, k, GlobalContext);
					this.miw(true, this.mke(GlobalContext), GlobalContext);
				}
			}
			// The status is truncated to 32 unsigned bits before being widened back to long.
			i = System.Convert.ToUInt32(p&4294967295L);
			return i;
		}
		
		public virtual long mle(IGlobalContext GlobalContext) {
			
			var f = (long)0;
			var i = (long)0;
			f = System.Convert.ToUInt32(i&4294967295L);
			return f;
		}
		
		public virtual short mlf(IGlobalContext GlobalContext) {
			
			var f = (short)0;
			var i = (short)0;
			f = i;
			return f;
		}
		
		public virtual bool mlg(short lyr, IGlobalContext GlobalContext) {
			
			var f = Convert.ToBoolean(0);
			return f;
		}
		
		/// <summary>
		/// Runs only while iqn.lsq is set and clears it at the end, so repeated calls do nothing
		/// until lsq is set again. The loop hands byd of lsz entries 0 through 3 to ami.cb and
		/// ami.cdc, so lsz needs at least four entries. It always returns false.
		/// </summary>
		public virtual bool mlh(IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = Convert.ToBoolean(0);
			var j = (short)0;
			var k = (Bf)null;
			var l = new Fe(GlobalContext);
			if (iqn != f.Visuelembase.E.yd && iqn.lsq) {
				k = ami.cb;
				j = System.Convert.ToInt16((short)(0));
				for (; !(j > 3); j = Convert.ToInt16(j + System.Convert.ToInt16(1))) {
					k.byf(iqn.lsz[j].byd, GlobalContext);
					ami.cdc.ecw(iqn.lsz[j].byd, GlobalContext);
				}
				// The rectangle from meo(true) goes to ami.agg.bx.tf before min and mab run.
				l = this.meo(Convert.ToBoolean(1), GlobalContext);
				ami.agg.bx.tf(l, GlobalContext);
				this.min(GlobalContext);
				this.mab(GlobalContext);
				iqn.lsq = Convert.ToBoolean(0);
			}
			return i;
		}
		
		public virtual bool mli(short mrl, IGlobalContext GlobalContext) {
			
			var f = Convert.ToBoolean(0);
			return f;
		}
		
		/// <summary>
		/// Converts amg into an Em, applies Bi with 0, 0, -1, -1, and converts the result back to a
		/// rectangle through Cg; amg itself is not altered here.
		/// </summary>
		public virtual IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = (IVisuStructSimpleRectangle)new Fe(GlobalContext);
			var j = new Em(GlobalContext);
			f.Visuelembase.Cll(amg, j, GlobalContext);
			f.Visuelembase.Bi(j, System.Convert.ToInt16(0), System.Convert.ToInt16(0), System.Convert.ToInt16(-1), System.Convert.ToInt16(-1), GlobalContext);
			i = f.Visuelembase.Cg(j, GlobalContext);
			return i;
		}
		
		public virtual bool mlj(short lxd, IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = Convert.ToBoolean(0);
			if (iqn != f.Visuelembase.E.yd) {
				iqn.lso.vg = System.Convert.ToInt16(lxd);
			}
			return i;
		}
		
		/// <summary>
		/// While iqn exists and lsq is set the value goes to iqn.lsu, otherwise to lpo; mlq splits
		/// lsv and ltv the same way.
		/// </summary>
		public virtual bool mlk(short lwx, IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = Convert.ToBoolean(0);
			if (iqn != f.Visuelembase.E.yd && iqn.lsq) {
				iqn.lsu = System.Convert.ToInt16(lwx);
			} else {
				lpo = System.Convert.ToInt16(lwx);
			}
			return i;
		}
		
		public virtual bool mll(Ed mos, IGlobalContext GlobalContext) {
			
			mos = (Ed) mos.__getDeepCopy(GlobalContext);
			var f = Convert.ToBoolean(0);
			return f;
		}
		
		/// <summary>
		/// Multiplies lpn (plus one when mfk holds) by mcv(true) (plus one when mdj holds). For
		/// example, 3+1 and 5+1 give 24, returned as a 32-bit unsigned value.
		/// </summary>
		public virtual long mlm(IGlobalContext GlobalContext) {
			
			var f = (long)0;
			var i = (short)0;
			var j = (int)0;
			i = lpn;
			if (this.mfk(GlobalContext)) {
				i = System.Convert.ToInt16(i + 1);
			}
			j = this.mcv(Convert.ToBoolean(1), GlobalContext);
			if (this.mdj(GlobalContext)) {
				j = Convert.ToInt32(j + 1);
			}
			f = System.Convert.ToUInt32(__ConversionFunctions.DINT_TO_DWORD(i*j)&4294967295L);
			return f;
		}
		
		/// <summary>
		/// Builds a rectangle from corner (kmk, kml) and extent values (kmm, kmn). When lpr and mki
		/// both hold, the first extent is reduced by ua; kmm=200 and ua=16 give 184.
		/// </summary>
		public virtual Fe mln(short kmk, short kml, short kmm, short kmn, short ua, IGlobalContext GlobalContext) {
			
			var f = new Fe(GlobalContext);
			f.vn.vf = kmk;
			f.vn.vg = kml;
			f.vo.vf = kmm;
			if (lpr && this.mki(GlobalContext)) {
				f.vo.vf = System.Convert.ToInt16(kmm - ua);
			}
			f.vo.vg = kmn;
			return f;
		}
		
		/// <summary>
		/// i is mnz divided by lxi rounded up for positive values; mnz=25 and lxi=10 give 3. iqn is
		/// used without a check, and lxi must be non-zero.
		/// </summary>
		public virtual short mlo(short mnz, IGlobalContext GlobalContext) {
			
			var f = (short)0;
			var i = (short)0;
			i = (short)((mnz + lxi - 1) / lxi);
			// If the offset exceeds i, it is lowered by i and i*lxi is added to mjr(). Otherwise
			// only lsl*lxi is added and the offset goes to 0. For example, lsl=5 and i=3 give
			// mlx(2).
			if (iqn.lsl > i) {
				f = System.Convert.ToInt16(this.mjr(GlobalContext) + i*lxi);
				this.mlx(__ConversionFunctions.DINT_TO_INT(iqn.lsl - i), GlobalContext);
			} else {
				f = System.Convert.ToInt16(this.mjr(GlobalContext) + __ConversionFunctions.DINT_TO_INT(iqn.lsl)*lxi);
				this.mlx((short)(0), GlobalContext);
			}
			return f;
		}
		
		public virtual bool mlp(short lzw, IGlobalContext GlobalContext) {
			
			var f = Convert.ToBoolean(0);
			return f;
		}
		
		public virtual bool mlq(short lwd, IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = Convert.ToBoolean(0);
			if (iqn != f.Visuelembase.E.yd && iqn.lsq) {
				iqn.lsv = System.Convert.ToInt16(lwd);
			} else {
				ltv = System.Convert.ToInt16(lwd);
			}
			return i;
		}

		public virtual bool mlr(IGlobalContext GlobalContext) {
			
			var f = Convert.ToBoolean(0);
			var i = Convert.ToBoolean(0);
			f = i;
			return f;
		}
		
		/// <summary>
		/// amh is built from amg's corner and its corner plus (uc, ud). lpx and lpy are deep copies
		/// taken afterwards, so later changes to amh do not reach them.
		/// </summary>
		public virtual void mls(IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = new V(GlobalContext);
			var j = new V(GlobalContext);
			var k = new Fe(GlobalContext);
			k = this.mjq(System.Convert.ToBoolean(0), GlobalContext);
			j.vf = amg.vf;
			j.vg = amg.vg;
			i.vf = System.Convert.ToInt16(amg.vf + amg.uc);
			i.vg = System.Convert.ToInt16(amg.vg + amg.ud);
			f.Visuelembase.Cq(j, i, amh, GlobalContext);
			lpx = (Em) amh.__getDeepCopy(GlobalContext);
			// Bi receives each coordinate pair of k swapped, vg before vf.
			f.Visuelembase.Bi(lpx, k.vn.vg, k.vn.vf, k.vo.vg, k.vo.vf, GlobalContext);
			lpy = (Em) amh.__getDeepCopy(GlobalContext);
			lpy.ahu[f.Visuelembase.E.apt].vg = System.Convert.ToInt16(lpy.ahu[f.Visuelembase.E.apt].vg + 1);
			lpy.ahu[f.Visuelembase.E.apu].vg = System.Convert.ToInt16(lpy.ahu[f.Visuelembase.E.apu].vg + 1);
			if (lpr) {
				lpi.SetClientData(ami, GlobalContext);
				// lpi is placed 2 below corner aps of amh when lpk is 8, and 1 below it otherwise.
				if (lpk == 8) {
					lpi.amg.vg = System.Convert.ToInt16(amh.ahu[f.Visuelembase.E.aps].vg + 2);
				} else {
					lpi.amg.vg = System.Convert.ToInt16(amh.ahu[f.Visuelembase.E.aps].vg + 1);
				}
				lpi.iuc(GlobalContext);
			}
		}
		
		/// <summary>
		/// Counts how many lxi-sized steps fit in the height of amh. That height is reduced by lxi
		/// when mdj holds, and by lxj when lpq holds and mot is false. i is the floor and k the
		/// ceiling, with ltu recording a remainder. For example, a height of 95 with mjr=0 and
		/// lxi=20 gives i=4, k=5 and ltu true.
		/// </summary>
		public virtual short mlt(bool mot, IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = (short)0;
			var j = (short)0;
			var k = (short)0;
			var l = (short)0;
			// Forcing lxi to 1 keeps the divisions below (and later ones in mlo) from dividing by
			// zero.
			if (lxi == 0) {
				lxi = System.Convert.ToInt16(1);
			}
			j = System.Convert.ToInt16(amh.ahu[f.Visuelembase.E.apu].vg - amh.ahu[f.Visuelembase.E.apr].vg);
			if (this.mdj(GlobalContext)) {
				j -= lxi;
			}
			if (lpq && mot == Convert.ToBoolean(0)) {
				j -= lxj;
			}
			k = System.Convert.ToInt16((j + this.mjr(GlobalContext))/lxi);
			ltu = !((j + this.mjr(GlobalContext))%lxi == 0);
			i = k;
			if (ltu) {
				k += 1;
			}
			if (this.mic(GlobalContext) == Convert.ToBoolean(0)) {
				l = System.Convert.ToInt16(0);
			} else {
				l = System.Convert.ToInt16(this.mhq((short)(0), GlobalContext));
			}
			// With mot, returns min(k, mhq-based count). Otherwise stores that minimum in lxl and
			// returns the floor count i.
			if (mot) {
				i = System.Math.Min(k, l);
				return i;
			} else {
				lxl = System.Math.Min(k, l);
				return i;
			}
		}
		
		/// <summary>
		/// Shapes a copy of lpx into one cell of width meu() and height lxi anchored at corner apr.
		/// When mol is set, it passes the cell through ahg.rc first.
		/// </summary>
		public virtual V mlu(bool mol, IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = new V(GlobalContext);
			var j = new Em(GlobalContext);
			j = (Em) lpx.__getDeepCopy(GlobalContext);
			j.ahu[f.Visuelembase.E.aps].vf = System.Convert.ToInt16(j.ahu[f.Visuelembase.E.apr].vf + this.meu(GlobalContext));
			j.ahu[f.Visuelembase.E.apt].vf = System.Convert.ToInt16(j.ahu[f.Visuelembase.E.apr].vf + this.meu(GlobalContext));
			j.ahu[f.Visuelembase.E.apu].vg = System.Convert.ToInt16(j.ahu[f.Visuelembase.E.apr].vg + lxi);
			j.ahu[f.Visuelembase.E.apt].vg = System.Convert.ToInt16(j.ahu[f.Visuelembase.E.apr].vg + lxi);
			if (mol) {
				var k = j;
				ami.agg.ahg.rc(k, GlobalContext);
			}
			// Sizes are inclusive differences between corners 2 and 0. For example, x values 10
			// and 59 give 50.
			i.vf = System.Convert.ToInt16(1 + j.ahu[2].vf - j.ahu[0].vf);
			i.vg = System.Convert.ToInt16(1 + j.ahu[2].vg - j.ahu[0].vg);
			return i;
		}
		
		public virtual bool mlv(short lzl, V sz, IGlobalContext GlobalContext) {
			
			sz = (V) sz.__getDeepCopy(GlobalContext);
			var f = Convert.ToBoolean(0);
			return f;
		}
		
		public virtual bool mlw(short lyr, bool mom, IGlobalContext GlobalContext) {
			
			var f = Convert.ToBoolean(0);
			return f;
		}
		
		/// <summary>
		/// While lsq is set, only iqn.lss changes. Otherwise iqn.lsi changes, and iqn.lsl follows
		/// unless both Cdz() and Cgl(ami) hold. It always returns false.
		/// </summary>
		public virtual bool mlx(short lwz, IGlobalContext GlobalContext) {
			
			var f = (__GlobalContext)GlobalContext;
			var i = Convert.ToBoolean(0);
			if (iqn != f.Visuelembase.E.yd) {
				if (iqn.lsq) {
					iqn.lss = System.Convert.ToInt16(lwz);
				} else {
					iqn.lsi = System.Convert.ToInt16(lwz);
					if (!(f.Visuelembase.Cdz(GlobalContext) && f.Visuelembase.Cgl(ami, GlobalContext))) {
						iqn.lsl = System.Convert.ToInt16(lwz);
					}
				}
			}
			return i;
		}
	}
	
}
