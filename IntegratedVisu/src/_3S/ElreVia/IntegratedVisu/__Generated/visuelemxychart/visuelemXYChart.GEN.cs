/*
 * Holds per-client state for one element and draws its curves, with the handlers talking through
 * shared fields rather than return values. ClientDestroyed parks a departing client in a free ubh
 * slot with ueu 2. The next SetClientData call drops ubq and udx if they point at that client and
 * frees the slot. SetClientData also refreshes the axis working data from gxj.toz and releases the
 * hold taken through ksq when ami.agk.afe.afq no longer names amo. ulx checks and measures the
 * text in a Toe, unz pushes settings into ubg and reads back two sizes, and uog draws the stored
 * segments of one curve into a Ttj target.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
    using System.Text;
    using _3S.ElreVia.ConvertedIECCode;
    using _3S.ElreVia.IntegratedVisu;
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;

    public partial class Toa : __Generated.visuelembase.Fo, 
                               _3S.ElreVia.VisuGenerated.IClientManagerListener,
                               __Generated.visuelembase.Df,
                               _3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess,
                               _3S.ElreVia.VisuGenerated.IVisualElementIEC,
                               _3S.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Takes (ktb true) or gives up (ktb false) the hold kept in ubq for ami and copies the
        /// outcome into ami.agk.afe and gxj.tok. It returns true only when a take succeeds. A take
        /// succeeds when ubq compares equal to E.yd or already is ami. If ubq holds any other
        /// object, nothing is written and the result is false. Afterwards the client manager's
        /// clients are scanned and the scan's flag is stored in tok.
        /// </summary>
        public virtual bool ksq(bool ktb, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // GlobalContext is cast directly, so an object that is not a __GlobalContext throws
            // InvalidCastException here.
            __GlobalContext __TargetContext = (__GlobalContext)GlobalContext;
            bool _accepted_ = default(bool);
            __Generated.visuelembase.Dz _client_ = default(__Generated.visuelembase.Dz);
            Tob _clientdata_ = default(Tob);
            bool _tempaccepted_ = default(bool);
            // When ami compares equal to E.yd the hold is left alone, but the client scan below
            // still runs.
            if (((object)ami == __TargetContext.Visuelembase.E.yd) == false)
            {
                if (ktb == true)
                {
                    // The hold is claimed only when nobody owns it. A repeated take by the same
                    // ami finds ubq already equal to ami and just writes the same values again.
                    if ((object)ubq == __TargetContext.Visuelembase.E.yd)
                    {
                        ubq = ami;
                    }
                    if ((object)ubq == (object)ami)
                    {
                        // The flag and the owner are written together, so a later test of afq, as
                        // in SetClientData, sees this instance as the holder.
                        ami.agk.afe.afw = (bool)ktb;
                        ami.agk.afe.afq = this;
                        gxj.tok = true;
                        _accepted_ = true;
                    } /* END_IF */
                }
                else
                {
                    // Only the holder clears ubq. A release by anyone else leaves ubq as it is,
                    // and unless ubq compares equal to E.yd nothing else changes.
                    if ((object)ubq == (object)ami)
                    {
                        ubq = null;
                    } /* END_IF */
                    if ((object)ubq == __TargetContext.Visuelembase.E.yd)
                    {
                        // afq is cleared and afw written false together, and _accepted_ stays
                        // false on every release path.
                        ami.agk.afe.afq = null;
                        ami.agk.afe.afw = (bool)ktb;
                        gxj.tok = false;
                        _accepted_ = false;
                    } /* END_IF */
                } /* END_IF */
            } /* END_IF */
            // _tempaccepted_ starts false, so tok ends false when no client matches or the client
            // list is empty.
            _tempaccepted_ = false;
            ((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).BeginIteration(GlobalContext);
            _client_ = (__Generated.visuelembase.Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).GetNextClient(GlobalContext));
            while ((object)_client_ != __TargetContext.Visuelembase.E.yd)
            {
                // The client data test is skipped entirely while gyy is -1.
                if (gyy != -1)
                {
                    if (((object)_clientdata_ != __TargetContext.Visuelembase.E.yd) && (_clientdata_.tok == true))
                    {
                        _tempaccepted_ = true;
                        // One match is enough, so the scan stops at the first one.
                        break;
                    } /* END_IF */
                } /* END_IF */
                _client_ = (__Generated.visuelembase.Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).GetNextClient(GlobalContext));
            } /* END_WHILE */
            tok = (bool)_tempaccepted_;
            return _accepted_;
        } /* END_METHOD */

        /// <summary>
        /// Checks the text in uuu.kqv and returns a status code. It returns -1 when uuu compares
        /// equal to E.yd, when the count is not positive, when the count plus one reaches Uvi.uvj,
        /// or when the zl path ends with a cdd other than 1 or 2. It returns 0 when cdd is 1, -2
        /// when cdd is 2, and -3 after the text was measured through trb. With zl false and trb
        /// equal to E.yd, the result stays -1 and nothing is measured.
        /// </summary>
        public virtual short ulx(Toe uuu,
                                 __Generated.visuelembase.Eh nk, 
                                 _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __TargetContext = (__GlobalContext)GlobalContext;
            short ulx = default(short);
            short _cnew_ = default(short);
            short _cnewcount_ = default(short);
            short _rowheight_ = default(short);
            char[] _tmpstring_ = {};
            short _retcode_ = default(short);
            _retcode_ = (short)(-1);
            // tog is reset first, so it reads 0 on every path that does not call uuv.
            if ((object)uuu != __TargetContext.Visuelembase.E.yd)
            {
                uuu.tog = 0;
                // The double-integer result of ddu is narrowed to short before the range checks.
                _cnew_ = __ConversionFunctions.DINT_TO_INT(__TargetContext.Stringutils.ddu(uuu.kqv,GlobalContext));
                // Only counts from 2 to 79 go through uuv, which works from kqv into gxj.toc and
                // gxj.toj. The count is then taken again from gxj.toc.value, and that text is used
                // below. Counts of 1 or less, or 80 and up, keep kqv unchanged; a count of 100,
                // for example, keeps kqv.
                if (_cnew_ > 1 && _cnew_ < 80)
                {
                    uuu.tog = __TargetContext.Visuelemxychart.uuv(uuu.kqv,gxj.toc.value,gxj.toj,GlobalContext);
                    _tmpstring_ = ( (char[])(gxj.toc.value) );
                    _cnew_ = __ConversionFunctions.DINT_TO_INT(__TargetContext.Stringutils.ddu(_tmpstring_,GlobalContext));
                }
                else
                {
                    _tmpstring_ = ( (char[])(uuu.kqv) );
                } /* END_IF */
                // A count of zero or less, including one taken after uuv, ends with toh 0 and -1.
                if (_cnew_ <= 0)
                {
                    uuu.toh = (short)(0);
                    _retcode_ = (short)(-1);
                }
                else
                {
                    // kqy keeps the count, while gxj.kpp gets the count plus one; 12 gives kqy 12
                    // and kpp 13. The incremented value is the one compared with Uvi.uvj.
                    uuu.kqy = (short)(_cnew_);
                    _cnew_ = (short)(_cnew_ + (short)(1));
                    gxj.kpp = (short)(_cnew_);
                    if (_cnew_ >= __TargetContext.Visuelemxychart.Uvi.uvj)
                    {
                        uuu.toh = (short)(0);
                        _retcode_ = (short)(-1);
                        // Besides returning -1, this case is reported through Gc with the result
                        // of trc.ttc for Trg.trn and with Uvk.djo.
                        __TargetContext.Visuelembase.Gc(uel,trc.ttc(__TargetContext.Visuelemxychart.Trg.trn, true, GlobalContext),__TargetContext.Visuelemxychart.Uvk.djo,GlobalContext);
                    }
                    else
                    {
                        // With Ct.zl set, the text goes to ami.agg.ahg.bzd. cdd is read after that
                        // call, so the value bzd leaves there decides the status.
                        if (__TargetContext.Visuelembase.Ct.zl)
                        {
                            gxj.kpm = (bool)(ami.agg.ahg.bzd(nk,_tmpstring_,true,ami,GlobalContext));
                            if (ami.agg.cdd == 1)
                            {
                                // On acceptance uuu is kept in gxj.tod next to the kpl flag.
                                gxj.kpl = (bool)(true);
                                gxj.tod = (Toe)(uuu);
                                _retcode_ = (short)(0);
                            }
                            else
                            {
                                if (ami.agg.cdd == 2)
                                {
                                    uuu.toh = (short)(-1);
                                    _retcode_ = (short)(-2);
                                }
                            } /* END_IF */
                        }
                        else
                        {
                            // Without Ct.zl, the text is measured through trb, but only when trb
                            // compares unequal to E.yd.
                            if ((object)trb != __TargetContext.Visuelembase.E.yd)
                            {
                                ShortWrapper _widthwrapper_ = new ShortWrapper((short)0);
                                ShortWrapper _rowswrapper_ = new ShortWrapper((short)0);
                                ShortWrapper _heightwrapper_ = new ShortWrapper((short)0);
                                // The call writes its three results into the ShortWrapper objects,
                                // which are read back as _cnew_, _cnewcount_ and _rowheight_. The
                                // nk values and 10000 are passed straight through.
                                trb.XYChartMeasureStringApproximately(((short[])null), _tmpstring_, (bool)true, (short)0, nk.aha.GetString(), nk.ahb, nk.agl, (short)10000, _widthwrapper_, _rowswrapper_, _heightwrapper_,GlobalContext);
                                _cnew_ = (short)(_widthwrapper_.value);
                                _cnewcount_ = (short)(_rowswrapper_.value);
                                _rowheight_ = (short)(_heightwrapper_.value);
                                // toh gets the first result passed through ahg.bzj, and the row
                                // count goes through ahg.cgf before it is multiplied.
                                uuu.toh = (short)(ami.agg.ahg.bzj(_cnew_,GlobalContext));
                                _cnewcount_ = (short)(ami.agg.ahg.cgf(_cnewcount_,GlobalContext));
                                // The product is computed as int and cast to short; 3 rows of
                                // height 14 give ifj 42. The -3 status tells the caller the values
                                // came from this measuring path.
                                uuu.ifj = (short)((_cnewcount_ * _rowheight_));
                                _retcode_ = (short)(-3);
                            }
                        } /* END_IF */
                    } /* END_IF */
                } /* END_IF */
            } /* END_IF */
            ulx = (short)(_retcode_);
            return ulx;
        } /* END_METHOD */

        /// <summary>
        /// Marks qo for later cleanup instead of clearing references at once. Any ubh slot already
        /// holding qo is freed, then the first slot with ueu 0 takes qo with ueu 2, which
        /// SetClientData later consumes. Because of the first pass, qo ends up in at most one slot.
        /// When no slot is free, including when uen is 0, the failure goes to Gc and qo is not
        /// recorded.
        /// </summary>
        public virtual void ClientDestroyed(_3S.ElreVia.VisuGenerated.IVisuStructClientData qo,
                                            _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __TargetContext = (__GlobalContext)GlobalContext;
            short i = default(short);
            i = (short)(0);
            while (i <= (short)((uen - 1)))
            {
                // The cast only changes the static type, and matching is by reference.
                if ((object)ubh[ i].abs == (object)(__Generated.visuelembase.Dz)(qo))
                {
                    ubh[ i].abs = (__Generated.visuelembase.Dz)(null);
                    ubh[ i].ueu = (short)(0);
                } /* END_IF */
                i = (short)((i + (short)(1)));
            } /* END_FOR */
            i = (short)(0);
            // A slot freed by the first pass can be taken here, so a client that was already
            // listed never needs an extra free slot.
            while (i <= (short)((uen - 1)))
            {
                if (ubh[ i].ueu == 0)
                {
                    ubh[ i].ueu = (short)(2);
                    ubh[ i].abs = (__Generated.visuelembase.Dz)(qo);
                    break;
                } /* END_IF */
                i = (short)((i + (short)(1)));
            } /* END_FOR */
            // i exceeds uen - 1 only when the loop ran to its end without a break, which means no
            // slot had ueu 0. Trg.tru and Uvk.djn select what Gc receives.
            if (i > (short)((uen - 1)))
            {
                __TargetContext.Visuelembase.Gc(uel,trc.ttc(__TargetContext.Visuelemxychart.Trg.tru, false, GlobalContext),__TargetContext.Visuelemxychart.Uvk.djn,GlobalContext);
            } /* END_IF */
        } /* END_METHOD */

        /// <summary>
        /// Returns 0 for any acl. _parentkey_ is 0, and masking with 4294967295 keeps only its low
        /// 32 bits, which are zero.
        /// </summary>
        public virtual long unu(Uma acl, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long IsHit = default(long);
            Uma _key_ = new Uma(GlobalContext);
            long _parentkey_ = default(long);
            _parentkey_ = (long)(0);
            IsHit = (long)((_parentkey_ & 4294967295L) );
            return IsHit;
        } /* END_METHOD */

        /// <summary>
        /// Puts every field of dyn back to its start value. tof and rg.aha are overwritten through
        /// __MOVE from __GlobalContext.__lit0, kqv becomes null and the numeric fields become 0.
        /// dyn is used without a check against E.yd, so callers must pass an object.
        /// </summary>
        public virtual void unv(Toe dyn, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __TargetContext = (__GlobalContext)GlobalContext;
            dyn.tof.__MOVE(__GlobalContext.__lit0);
            dyn.kqv = (char[])(null);
            dyn.tog = 0;
            dyn.kqy = (short)(0);
            dyn.toh = (short)(0);
            dyn.ifj = (short)(0);
            dyn.rg.ahc = (long)(0);
            dyn.rg.ahd = (long)(0);
            dyn.rg.agl = (long)(0);
            dyn.rg.ahb = (short)(0);
            dyn.rg.aha.__MOVE(__GlobalContext.__lit0);
        }
        /// <summary>
        /// Returns false for any uvl, because _ishit_ is fixed to false before it is copied to the
        /// result.
        /// </summary>
        public virtual bool unw(bool uvl, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool unw = default(bool);
            bool _ishit_ = default(bool);
            _ishit_ = (bool)(false);
            unw = (bool)(_ishit_);
            return unw;
        } /* END_METHOD */

        /// <summary>
        /// Passes the element's settings to ubg in the order kfb, uaa, tzy, uac, then copies two
        /// sizes from ubg.tzq into tyv.vn and tyv.vo. tyu.tul and tyy.tza are first mapped to the
        /// codes passed to tzy and uac, each with its own fallback.
        /// </summary>
        public virtual void unz(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __TargetContext = (__GlobalContext)GlobalContext;
            __Generated.visuelembase.Em _tempstringwidthandheight_ = new __Generated.visuelembase.Em(GlobalContext);
            short _selection_ = default(short);
            short _mode_ = default(short);
            ubg.kfb(amh,GlobalContext);
            ubg.uaa(tyw.vi,tyw.agx,tyw.qv,GlobalContext);
            // Mode mapping: tul 2 gives 2, tul 0 gives 0, and any other value, such as 1 or 7,
            // gives 1.
            _mode_ = (short)(1);
            if (tyu.tul == 2)
            {
                _mode_ = (short)(2);
            }
            else
            {
                if (tyu.tul == 0)
                {
                    _mode_ = (short)(0);
                } /* END_IF */
            } /* END_IF */
            ubg.tzy(_mode_,(short)0,tzf,tzi,GlobalContext);
            // Values 0 to 4 of tza pass through unchanged and anything else becomes 0, so 5 or -1
            // is sent as 0. The mode above falls back to 1 instead.
            if (tyy.tza == 1)
            {
                _selection_ = (short)(1);
            }
            else
            {
                if (tyy.tza == 3)
                {
                    _selection_ = (short)(3);
                }
                else
                {
                    if (tyy.tza == 0)
                    {
                        _selection_ = (short)(0);
                    }
                    else
                    {
                        if (tyy.tza == 2)
                        {
                            _selection_ = (short)(2);
                        }
                        else
                        {
                            if (tyy.tza == 4)
                            {
                                _selection_ = (short)(4);
                            }
                            else
                            {
                                _selection_ = (short)(0);
                            } /* END_IF */
                        } /* END_IF */
                    } /* END_IF */
                } /* END_IF */
            } /* END_IF */
            ubg.uac(_selection_,tyy.tze,tyy.li,GlobalContext);
            // The Em created at the top is replaced by the one tzq returns, so the copied sizes
            // come only from ubg.
            _tempstringwidthandheight_ = (__Generated.visuelembase.Em)(ubg.tzq(GlobalContext));
            // Entry E.apr of ahu fills tyv.vn and entry E.apt fills tyv.vo, with vf and vg copied
            // for each.
            tyv.vn.vf = (short)(_tempstringwidthandheight_.ahu[ __TargetContext.Visuelembase.E.apr].vf);
            tyv.vn.vg = (short)(_tempstringwidthandheight_.ahu[ __TargetContext.Visuelembase.E.apr].vg);
            tyv.vo.vf = (short)(_tempstringwidthandheight_.ahu[ __TargetContext.Visuelembase.E.apt].vf);
            tyv.vo.vg = (short)(_tempstringwidthandheight_.ahu[ __TargetContext.Visuelembase.E.apt].vg);
        } /* END_METHOD */

        /// <summary>
        /// Applies per-client state for qo only when the client manager currently lists qo;
        /// otherwise it returns at once. It then consumes the slots marked by ClientDestroyed,
        /// refreshes gxj and the axis working data, drops ubq or udx when their client is gone,
        /// releases the ksq hold if needed and calls utt. _retcode_ is never assigned, so every
        /// path returns false. tuc becomes true only at the end of a full pass.
        /// </summary>
        public override bool SetClientData(_3S.ElreVia.VisuGenerated.IVisuStructClientData qo,
                                           _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __TargetContext = (__GlobalContext)GlobalContext;
            bool _retcode_ = default(bool);
            short _sub_ = default(short);
            short i = default(short);
            short _alreadyset_ = default(short);
            __Generated.visuelembase.Dz _client_ = default(__Generated.visuelembase.Dz);
            short _iterationkey_ = default(short);
            Tob _clientdata_ = default(Tob);
            Ufb _ydy_ = default(Ufb);
            _alreadyset_ = (short)(0);
            // The search is bracketed by SaveIteration and RestoreIteration, so the client
            // manager's iteration position from before this call is put back after qo has been
            // looked for.
            _iterationkey_ = (short)(((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).SaveIteration(GlobalContext));
            ((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).BeginIteration(GlobalContext);
            _client_ = (__Generated.visuelembase.Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).GetNextClient(GlobalContext));
            while ((object)_client_ != __TargetContext.Visuelembase.E.yd)
            {
                if ((object)(__Generated.visuelembase.Dz)(qo) == (object)_client_)
                {
                    _alreadyset_ = (short)(1);
                    break;
                } /* END_IF */
                _client_ = (__Generated.visuelembase.Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).GetNextClient(GlobalContext));
            } /* END_WHILE */
            ((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).RestoreIteration(_iterationkey_,GlobalContext);
            // When the client manager does not list qo, every field, tuc included, is left
            // untouched.
            if (_alreadyset_ == 0)
            {
                return _retcode_;
            } /* END_IF */
            // The base class receives qo before any of the cleanup below.
            base.SetClientData((__Generated.visuelembase.Dz)(qo),GlobalContext);
            i = (short)(0);
            while (i <= (short)((uen - 1)))
            {
                // Slots with ueu 2 come from ClientDestroyed. ubq and udx are cleared if they
                // point at that client, and the slot is freed with ueu 0 and abs null.
                if (ubh[ i].ueu == 2)
                {
                    _client_ = (__Generated.visuelembase.Dz)(ubh[ i].abs);
                    if ((object)ubq == (object)_client_)
                    {
                        ubq = null;
                    } /* END_IF */
                    if ((object)udx == (object)_client_)
                    {
                        udx = null;
                    } /* END_IF */
                    ubh[ i].ueu = (short)(0);
                    ubh[ i].abs = (__Generated.visuelembase.Dz)(null);
                } /* END_IF */
                i = (short)((i + (short)(1)));
            } /* END_FOR */
            // Without Ct.zl, gxj gets the toz and tpa arrays from Uvm and is passed to uew. This
            // happens only from the second full call on, because tuc is false until the first one
            // ends.
            if (__TargetContext.Visuelembase.Ct.zl == false)
            {
                if (tuc == true)
                {
                    gxj.toz = (Tqq[])(__TargetContext.Visuelemxychart.Uvm.uvn);
                    gxj.tpa = (Tqp[])(__TargetContext.Visuelemxychart.Uvm.uvo);
                    uew(gxj,GlobalContext);
                } /* END_IF */
            }
            else
            {
                i = (short)(0);
                while (i <= (short)((uen - 1)))
                {
                    // With Ct.zl, each slot with ueu 1 is consumed. The client goes to utd and uew
                    // only when gyy is not -1 and _clientdata_ compares unequal to E.yd. The slot
                    // is freed either way.
                    if (ubh[ i].ueu == 1)
                    {
                        if (gyy != -1)
                        {
                            _client_ = (__Generated.visuelembase.Dz)(ubh[ i].abs);
                            if ((object)_clientdata_ != __TargetContext.Visuelembase.E.yd)
                            {
                                utd(_client_,_clientdata_,GlobalContext);
                                uew(_clientdata_,GlobalContext);
                            } /* END_IF */
                        } /* END_IF */
                        ubh[ i].ueu = (short)(0);
                        ubh[ i].abs = (__Generated.visuelembase.Dz)(null);
                    } /* END_IF */
                    i = (short)((i + (short)(1)));
                } /* END_FOR */
            } /* END_IF */
            // When gxj.toz still compares equal to E.yd, gxj is filled for qo through utd and then
            // uew. This also covers a first call without Ct.zl, where tuc was still false.
            if ((object)gxj.toz == __TargetContext.Visuelembase.E.yd)
            {
                utd((__Generated.visuelembase.Dz)(qo),gxj,GlobalContext);
                uew(gxj,GlobalContext);
            } /* END_IF */
            // The axis refresh runs only when uei refers to an object other than gxj and tra
            // compares unequal to E.yd.
            if ((object)uei != (object)gxj)
            {
                if ((object)tra != __TargetContext.Visuelembase.E.yd)
                {
                    i = (short)(0);
                    // The bound is inclusive, so axes 0 through tuh are visited and gxj.toz needs
                    // at least tuh + 1 entries.
                    while (i <= tuh)
                    {
                        _ydy_ = (Ufb)(tra.GetPntWorkingDataAxis(i,GlobalContext));
                        if ((object)_ydy_ != __TargetContext.Visuelembase.E.yd)
                        {
                            if (_ydy_.ukq == true)
                            {
                                // The single & evaluates both operands, so gxj.toz[i] is read even
                                // when uez compares equal to E.yd. The values are written only
                                // when tpy is also set.
                                if (((object)_ydy_.uez != __TargetContext.Visuelembase.E.yd) & gxj.toz[i].tpy == true)
                                {
                                    // ucp receives index 0 with tpj and index 1 with tpk, then udg
                                    // receives tpl.
                                    _ydy_.uez.ucp((short)0, gxj.toz[i].tpj,GlobalContext);
                                    _ydy_.uez.ucp((short)1, gxj.toz[i].tpk,GlobalContext);
                                    _ydy_.uez.udg(gxj.toz[i].tpl,GlobalContext);
                                } /* END_IF */
                                if (((object)_ydy_.ulj != __TargetContext.Visuelembase.E.yd) & gxj.toz[i].tqa == true)
                                {
                                    _ydy_.ulj.nex(gxj.toz[i].tpz,GlobalContext);
                                } /* END_IF */
                                _sub_ = (short)(1);
                                // _sub_ runs from 1 to Jjz.uuo and indexes ull and tqd at _sub_ -
                                // 1, so entries 0 to uuo - 1 of both are read. Each ulj gets tpz
                                // only when the matching tqa is set.
                                while (_sub_ <= __TargetContext.Visuelemxychart.Jjz.uuo)
                                {
                                    if (((object)_ydy_.ull[ _sub_ - 1].ulj != __TargetContext.Visuelembase.E.yd) & gxj.toz[i].tqd[ _sub_ - 1].tqa == true)
                                    {
                                        _ydy_.ull[ _sub_ - 1].ulj.nex(gxj.toz[i].tqd[ _sub_ - 1].tpz,GlobalContext);
                                    } /* END_IF */
                                    _sub_ = (short)((_sub_ + (short)(1)));
                                } /* END_FOR */
                            } /* END_IF */
                        } /* END_IF */
                        i = (short)((i + (short)(1)));
                    } /* END_FOR */
                } /* END_IF */
            } /* END_IF */
            // ubq and udx are kept only if the client manager still lists the client they
            // reference. This rescan is also bracketed by SaveIteration and RestoreIteration.
            if (((object)ubq != __TargetContext.Visuelembase.E.yd) || ((object)udx != __TargetContext.Visuelembase.E.yd))
            {
                i = (short)(0);
                _sub_ = (short)(0);
                _iterationkey_ = (short)(((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).SaveIteration(GlobalContext));
                ((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).BeginIteration(GlobalContext);
                _client_ = (__Generated.visuelembase.Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).GetNextClient(GlobalContext));
                while ((object)_client_ != __TargetContext.Visuelembase.E.yd)
                {
                    if ((object)ubq == (object)_client_)
                    {
                        i = (short)(1);
                    } /* END_IF */
                    if ((object)udx == (object)_client_)
                    {
                        _sub_ = (short)(1);
                    } /* END_IF */
                    _client_ = (__Generated.visuelembase.Dz)(((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).GetNextClient(GlobalContext));
                } /* END_WHILE */
                ((_3S.ElreVia.VisuGenerated.IClientManager)__TargetContext.Visuelembase.Ct.aae).RestoreIteration(_iterationkey_,GlobalContext);
                // i and _sub_ are reused above as found flags for ubq and udx.
                if (i == 0)
                {
                    ubq = null;
                } /* END_IF */
                if (_sub_ == 0)
                {
                    udx = null;
                } /* END_IF */
            } /* END_IF */
            // If gxj.tok reports a hold but ami.agk.afe.afq names an object other than amo,
            // ksq(false) is called to give the hold up.
            if (gxj.tok == true)
            {
                if ((object)ami.agk.afe.afq != (object)amo)
                {
                    ksq((bool)(false),GlobalContext);
                } /* END_IF */
            } /* END_IF */
            // utt runs after the cleanup, refresh and release above, whenever gxj compares unequal
            // to E.yd.
            if ((object)gxj != __TargetContext.Visuelembase.E.yd)
            {
                utt((_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            } /* END_IF */
            // tuc records that one full pass has finished, and the Uvm refresh above depends on
            // it.
            tuc = true;
            return _retcode_;
        } /* END_METHOD */

        /// <summary>
        /// Draws curve tqv of tra into tzr. Segments are visited from scnt = opos down to 0. For
        /// each, usq gives the point count and urr gives the flat array azb, where point n has vf
        /// at index 2n and vg at 2n + 1. ume 0 draws connecting lines and optional markers; ume 1
        /// draws a ukj call and a uay line per point. tzs is passed to every Visufplot call.
        /// Nothing is drawn when the curve data compares equal to E.yd, bgs is false, or ume is
        /// neither 0 nor 1.
        /// </summary>
        public virtual void uog(short tqv,
                                __Generated.visufplot.Ttj tzr,
                                bool tzs,
                                _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __TargetContext = (__GlobalContext)GlobalContext;
            short linecnt = default(short);
            short opos = default(short);
            short scnt = default(short);
            short ocurl = default(short);
            short[] pntsl = {};
            __Generated.cmpvisuhandler.V pcur = new __Generated.cmpvisuhandler.V(GlobalContext);
            __Generated.cmpvisuhandler.V pold = new __Generated.cmpvisuhandler.V(GlobalContext);
            __Generated.cmpvisuhandler.V tmp = new __Generated.cmpvisuhandler.V(GlobalContext);
            __Generated.cmpvisuhandler.V tmp1 = new __Generated.cmpvisuhandler.V(GlobalContext);
            __Generated.cmpvisuhandler.V[] poly = {new __Generated.cmpvisuhandler.V(GlobalContext), new __Generated.cmpvisuhandler.V(GlobalContext), new __Generated.cmpvisuhandler.V(GlobalContext), new __Generated.cmpvisuhandler.V(GlobalContext)};
            __Generated.cmpvisuhandler.Fe pImp = new __Generated.cmpvisuhandler.Fe(GlobalContext);
            short pcs1 = default(short);
            long pls = default(long);
            short cshape = default(short);
            Tqq curr = new Tqq(GlobalContext);
            Ulz _cv_ = default(Ulz);
            _cv_ = (Ulz)(tra.GetPntWorkingDataCurve(tqv,GlobalContext));
            if ((object)_cv_ != __TargetContext.Visuelembase.E.yd)
            {
                if ((_cv_.bgs == true) && ((_cv_.ufc.ume == 0) || (_cv_.ufc.ume == 1)))
                {
                    // With umw 1 the loop starts at gxj.tpa[tqv].tqo; otherwise only segment 0 is
                    // drawn.
                    if (_cv_.ufc.umw == 1)
                    {
                        opos = (short)(gxj.tpa[tqv].tqo);
                    }
                    else
                    {
                        opos = (short)(0);
                    } /* END_IF */
                    scnt = (short)(opos);
                    while (scnt >= (short)(0))
                    {
                        // A count of 0 or less skips the segment, but the loop still moves on to
                        // the next lower one.
                        cshape = (short)(usq(tqv,scnt,gxj,GlobalContext));
                        if (cshape > 0)
                        {
                            curr = (Tqq)(urr(tqv,scnt,GlobalContext));
                            // The loops below read pntsl up to index 2 × cshape - 1, so azb needs
                            // at least that many entries.
                            pntsl = (short[])(curr.azb);
                            if ((object)pntsl != __TargetContext.Visuelembase.E.yd)
                            {
                                ocurl = (short)(usu(_cv_.ufc.uaz,GlobalContext));
                                pcs1 = (short)(_cv_.ufc.vi);
                                // ocurl, pcs1 and pls are set once per segment, and & 4294967295
                                // keeps the low 32 bits of ane. The ume 1 branches replace ocurl
                                // and pls with their own values, and umn 0 also replaces pcs1.
                                pls = (_cv_.ane & 4294967295L);
                                if (_cv_.ufc.ume == 0)
                                {
                                    // Msz 0 joins consecutive points with straight uba lines. Msz
                                    // 3 walks the same points without drawing lines, leaving only
                                    // the marker pass further down.
                                    if ((_cv_.ufc.Msz == 0) || (_cv_.ufc.Msz == 3))
                                    {
                                        opos = (short)((short)(0));
                                        linecnt = (short)((short)(0));
                                        while (linecnt < cshape)
                                        {
                                            pcur.vf = (short)(pntsl[ opos]);
                                            pcur.vg = (short)(pntsl[ opos + 1]);
                                            // No line is drawn for the first point, since pold
                                            // holds nothing from this segment yet. pold is a deep
                                            // copy, so later writes to pcur leave it unchanged.
                                            if ((linecnt != 0) && (_cv_.ufc.Msz != 3))
                                            {
                                                __TargetContext.Visufplot.uba(tzr,pold,pcur,pls,pcs1,ocurl,(short)(2),(short)(2),tzs,GlobalContext);
                                            } /* END_IF */
                                            pold = (__Generated.cmpvisuhandler.V)(pcur.__getDeepCopy(GlobalContext));
                                            opos = (short)(opos + (short)(2));
                                            linecnt = (short)((linecnt + (short)(1)));
                                        } /* END_WHILE */
                                    } /* END_IF */
                                    // Msz 1 draws two lines per step: from the previous point to
                                    // (current vf, previous vg), then from there to the current
                                    // point. From (10, 40) to (30, 20) it draws (10, 40)-(30, 40)
                                    // and then (30, 40)-(30, 20).
                                    if (_cv_.ufc.Msz == 1)
                                    {
                                        opos = (short)((short)(0));
                                        linecnt = (short)((short)(0));
                                        while (linecnt < cshape)
                                        {
                                            pcur.vf = (short)(pntsl[ opos]);
                                            pcur.vg = (short)(pntsl[ opos + 1]);
                                            if (linecnt != 0)
                                            {
                                                tmp = (__Generated.cmpvisuhandler.V)(pold.__getDeepCopy(GlobalContext));
                                                tmp1.vf = (short)(pcur.vf);
                                                tmp1.vg = (short)(pold.vg);
                                                __TargetContext.Visufplot.uba(tzr,tmp,tmp1,pls,pcs1,ocurl,(short)(2),(short)(2),tzs,GlobalContext);
                                                tmp.vf = (short)(pcur.vf);
                                                tmp.vg = (short)(pold.vg);
                                                tmp1 = (__Generated.cmpvisuhandler.V)(pcur.__getDeepCopy(GlobalContext));
                                                __TargetContext.Visufplot.uba(tzr,tmp,tmp1,pls,pcs1,ocurl,(short)(2),(short)(2),tzs,GlobalContext);
                                            } /* END_IF */
                                            pold = (__Generated.cmpvisuhandler.V)(pcur.__getDeepCopy(GlobalContext));
                                            opos = (short)(opos + (short)(2));
                                            linecnt = (short)((linecnt + (short)(1)));
                                        } /* END_WHILE */
                                    } /* END_IF */
                                    // Msz 2 takes the other corner: from the previous point to
                                    // (previous vf, current vg), then to the current point. From
                                    // (10, 40) to (30, 20) it draws (10, 40)-(10, 20) and then
                                    // (10, 20)-(30, 20).
                                    if (_cv_.ufc.Msz == 2)
                                    {
                                        opos = (short)((short)(0));
                                        linecnt = (short)((short)(0));
                                        while (linecnt < cshape)
                                        {
                                            pcur.vf = (short)(pntsl[ opos]);
                                            pcur.vg = (short)(pntsl[ opos + 1]);
                                            if (linecnt != 0)
                                            {
                                                tmp = (__Generated.cmpvisuhandler.V)(pold.__getDeepCopy(GlobalContext));
                                                tmp1.vf = (short)(pold.vf);
                                                tmp1.vg = (short)(pcur.vg);
                                                __TargetContext.Visufplot.uba(tzr,tmp,tmp1,pls,pcs1,ocurl,(short)(2),(short)(2),tzs,GlobalContext);
                                                tmp.vf = (short)(pold.vf);
                                                tmp.vg = (short)(pcur.vg);
                                                tmp1 = (__Generated.cmpvisuhandler.V)(pcur.__getDeepCopy(GlobalContext));
                                                __TargetContext.Visufplot.uba(tzr,tmp,tmp1,pls,pcs1,ocurl,(short)(2),(short)(2),tzs,GlobalContext);
                                            } /* END_IF */
                                            pold = (__Generated.cmpvisuhandler.V)(pcur.__getDeepCopy(GlobalContext));
                                            opos = (short)(opos + (short)(2));
                                            linecnt = (short)((linecnt + (short)(1)));
                                        } /* END_WHILE */
                                    } /* END_IF */
                                    // The marker pass runs for Msz 3 or any nonzero uml, but only
                                    // uml 1 and uml 2 draw anything. With Msz 3 and uml 0 the loop
                                    // draws nothing.
                                    if ((_cv_.ufc.Msz == 3) || (_cv_.ufc.uml != 0))
                                    {
                                        opos = (short)((short)(0));
                                        linecnt = (short)((short)(0));
                                        while (linecnt < cshape)
                                        {
                                            pcur.vf = (short)(pntsl[ opos]);
                                            pcur.vg = (short)(pntsl[ opos + 1]);
                                            if (_cv_.ufc.uml == 1)
                                            {
                                                // uml 1 builds four points offset by pcs1 + 2 along
                                                // vf and vg and hands them to uvu as one polygon.
                                                // With pcs1 3 and a point at (100, 50) they are (95,
                                                // 50), (100, 45), (105, 50) and (100, 55).
                                                poly[ 0].vf = (short)((pcur.vf - (short)((pcs1 + 2))));
                                                poly[ 0].vg = (short)(pcur.vg);
                                                poly[ 1].vf = (short)(pcur.vf);
                                                poly[ 1].vg = (short)((pcur.vg - (short)((pcs1 + 2))));
                                                poly[ 2].vf = (short)((pcur.vf + (short)((pcs1 + 2))));
                                                poly[ 2].vg = (short)(pcur.vg);
                                                poly[ 3].vf = (short)(pcur.vf);
                                                poly[ 3].vg = (short)((pcur.vg + (short)((pcs1 + 2))));
                                                __TargetContext.Visufplot.uvu(tzr,poly,(short)(4),pls,tzs,GlobalContext);
                                            }
                                            else
                                            {
                                                if (_cv_.ufc.uml == 2)
                                                {
                                                    // uml 2 computes the four corners at ±(pcs1 + 2) but
                                                    // draws only the lines between opposite corners,
                                                    // poly[0] to poly[2] and poly[1] to poly[3].
                                                    poly[ 0].vf = (short)((pcur.vf - (short)((pcs1 + 2))));
                                                    poly[ 0].vg = (short)((pcur.vg - (short)((pcs1 + 2))));
                                                    poly[ 1].vf = (short)((pcur.vf + (short)((pcs1 + 2))));
                                                    poly[ 1].vg = (short)((pcur.vg - (short)((pcs1 + 2))));
                                                    poly[ 2].vf = (short)((pcur.vf + (short)((pcs1 + 2))));
                                                    poly[ 2].vg = (short)((pcur.vg + (short)((pcs1 + 2))));
                                                    poly[ 3].vf = (short)((pcur.vf - (short)((pcs1 + 2))));
                                                    poly[ 3].vg = (short)((pcur.vg + (short)((pcs1 + 2))));
                                                    __TargetContext.Visufplot.uay(tzr,poly[ 0],poly[ 2],pls,(short)(1),(short)(0),tzs,GlobalContext);
                                                    __TargetContext.Visufplot.uay(tzr,poly[ 1],poly[ 3],pls,(short)(1),(short)(0),tzs,GlobalContext);
                                                } /* END_IF */
                                            } /* END_IF */
                                            opos = (short)(opos + (short)(2));
                                            linecnt = (short)((linecnt + (short)(1)));
                                        } /* END_WHILE */
                                    } /* END_IF */
                                } /* END_IF */
                                // ume 1 draws, for each point, one ukj call on pImp followed by a
                                // uay line along pImp.vo.vg, with ocurl taken from usu(0).
                                if (_cv_.ufc.ume == 1)
                                {
                                    // With umn 1, neighbouring points share a border at the
                                    // midpoint of their vf values. The first span starts at
                                    // gxj.tou.vn.vf and the last ends at gxj.tou.vo.vf - 1. For vf
                                    // values 10, 30 and 60, integer halving gives spans from
                                    // tou.vn.vf to 20, 20 to 45, and 45 to tou.vo.vf - 1.
                                    if (_cv_.ufc.umn == 1)
                                    {
                                        ocurl = (short)(usu((short)0,GlobalContext));
                                        opos = (short)((short)(0));
                                        linecnt = (short)((short)(0));
                                        while (linecnt < cshape)
                                        {
                                            if (linecnt == 0)
                                            {
                                                pImp.vn.vf = (short)(gxj.tou.vn.vf);
                                            }
                                            else
                                            {
                                                // pcur and pold are reused here to hold neighbouring
                                                // vf values, not points to draw.
                                                pcur.vf = (short)(pntsl[ opos - 2]);
                                                pold.vf = (short)(pntsl[ opos]);
                                                pImp.vn.vf = (short)(pcur.vf + (short)(((pold.vf - pcur.vf) / 2)));
                                            } /* END_IF */
                                            // The last point, or the only one when cshape is 1,
                                            // runs to gxj.tou.vo.vf - 1, so a one-point segment
                                            // covers the whole range.
                                            if ((linecnt + (short)((short)(1))) >= cshape)
                                            {
                                                pImp.vo.vf = (short)((gxj.tou.vo.vf - (short)(1)));
                                            }
                                            else
                                            {
                                                pcur.vf = (short)(pntsl[ opos]);
                                                pold.vf = (short)(pntsl[ opos + 2]);
                                                pImp.vo.vf = (short)(pcur.vf + (short)(((pold.vf - pcur.vf) / 2)));
                                            } /* END_IF */
                                            // Each span runs from the point's own vg to
                                            // gxj.tou.vo.vg.
                                            pImp.vn.vg = (short)(pntsl[ opos + 1]);
                                            pImp.vo.vg = (short)(gxj.tou.vo.vg);
                                            // Odd-numbered points use unn and even-numbered ones
                                            // use ane, both cut to their low 32 bits, so
                                            // neighbouring spans alternate.
                                            if ((__ConversionFunctions.INT_TO_UINT(linecnt) & 1) != 0)
                                            {
                                                pls = (_cv_.unn & 4294967295L);
                                            }
                                            else
                                            {
                                                pls = (_cv_.ane & 4294967295L);
                                            } /* END_IF */
                                            __TargetContext.Visufplot.ukj(tzr,pImp,(short)1,pls,_cv_.ukn,null,tzs,GlobalContext);
                                            tmp.vf = (short)((pImp.vn.vf + (short)((short)(1))));
                                            tmp.vg = (short)(pImp.vo.vg);
                                            tmp1.vf = (short)((pImp.vo.vf - (short)((short)(1))));
                                            tmp1.vg = (short)(pImp.vo.vg);
                                            // The line is drawn one unit inside both vf ends of
                                            // the span, along pImp.vo.vg.
                                            __TargetContext.Visufplot.uay(tzr,tmp,tmp1,pls,1,ocurl,tzs,GlobalContext);
                                            opos = (short)(opos + (short)(2));
                                            linecnt = (short)((linecnt + (short)(1)));
                                        } /* END_WHILE */
                                    } /* END_IF */
                                    if (_cv_.ufc.umn == 0)
                                    {
                                        ocurl = (short)(usu((short)0,GlobalContext));
                                        // With umn 0, each point gets a fixed half-width of ufc.vi
                                        // / 2, never less than 2: vi 9 gives 4 and vi 3 gives 2.
                                        pcs1 = (short)((short)(_cv_.ufc.vi / (short)2));
                                        if (pcs1 < 2)
                                        {
                                            pcs1 = (short)(2);
                                        } /* END_IF */
                                        opos = (short)((short)(0));
                                        linecnt = (short)((short)(0));
                                        while (linecnt < cshape)
                                        {
                                            pImp.vn.vf = (short)(pntsl[ opos] - pcs1);
                                            // The lower end is clamped to gxj.tou.vn.vf. With pcs1
                                            // 4, a point at vf 3 and tou.vn.vf 0, vn.vf would be
                                            // -1 and becomes 0.
                                            if (pImp.vn.vf < gxj.tou.vn.vf)
                                            {
                                                pImp.vn.vf = (short)(gxj.tou.vn.vf);
                                            } /* END_IF */
                                            pImp.vo.vf = (short)(pntsl[ opos] + pcs1);
                                            // The upper end is capped at gxj.tou.vo.vf - 1, the
                                            // same limit umn 1 uses for its last point.
                                            if (pImp.vo.vf >= gxj.tou.vo.vf)
                                            {
                                                pImp.vo.vf = (short)((gxj.tou.vo.vf - (short)(1)));
                                            } /* END_IF */
                                            pImp.vn.vg = (short)(pntsl[ opos + 1]);
                                            pImp.vo.vg = (short)(gxj.tou.vo.vg);
                                            if ((__ConversionFunctions.INT_TO_UINT(linecnt) & 1) != 0)
                                            {
                                                pls = (_cv_.unn & 4294967295L);
                                            }
                                            else
                                            {
                                                pls = (_cv_.ane & 4294967295L);
                                            } /* END_IF */
                                            __TargetContext.Visufplot.ukj(tzr,pImp,(short)1,pls,_cv_.ukn,null,tzs,GlobalContext);
                                            tmp.vf = (short)((pImp.vn.vf + (short)((short)(1))));
                                            tmp.vg = (short)(pImp.vo.vg);
                                            tmp1.vf = (short)((pImp.vo.vf - (short)((short)(1))));
                                            tmp1.vg = (short)(pImp.vo.vg);
                                            __TargetContext.Visufplot.uay(tzr,tmp,tmp1,pls,1,ocurl,tzs,GlobalContext);
                                            opos = (short)(opos + (short)(2));
                                            linecnt = (short)((linecnt + (short)(1)));
                                        } /* END_WHILE */
                                    } /* END_IF */
                                } /* END_IF */
                            } /* END_IF */
                        } /* END_IF */
                        // Counting down means segment opos is drawn first and segment 0 last.
                        scnt = (short)(scnt - (short)(1));
                    } /* END_WHILE */
                } /* END_IF */
            } /* END_IF */
        } /* END_METHOD */

        /// <summary>
        /// Returns null; the empty array from the declaration is overwritten before the return.
        /// </summary>
        public virtual short[] oed(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __TargetContext = (__GlobalContext)GlobalContext;
            short[] oed = {};
            oed = (short[])(null);
            return oed;
        } /* END_METHOD */

        /// <summary>
        /// Like unu, returns 0 for any acl, because the masked _parentkey_ is 0.
        /// </summary>
        public virtual long uoh(Tuk acl, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long IsHit = default(long);
            Tuk _key_ = new Tuk(GlobalContext);
            long _parentkey_ = default(long);
            _parentkey_ = (long)(0);
            IsHit = (long)((_parentkey_ & 4294967295L) );
            return IsHit;
        } /* END_METHOD */
    } // END_TYPE
} // END_NAMESPACE
