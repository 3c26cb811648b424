using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
using System;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
    /// <summary>
    /// State for placing an additional axis along the path: a linear blend per object, or one
    /// S-shaped profile stretched across several joined objects.
    /// </summary>
    public class Smc_addaxipo : PELTELOR.ElreVia.ConvertedIECCode.IDeepCopy
    {
        public double dsegstart;                                // start of axis values
        public double daxdiff;                                  // axisdifference
        public double dseglength;                               // length of s profile segment
        public double dsegrestlength;                           // length in segment that hasn just been travelled

        /// <summary>
        /// False means Interpolate blends linearly within each object.
        /// </summary>
        public bool bsprofile;                                  // no s profile like previously or something else

        /// <summary>
        /// The constructor runs FB_Init so that every field starts at zero before first use.
        /// </summary>
        public Smc_addaxipo(IGlobalContext globalContext)
        {
            var ctx = ((__GlobalContext)globalContext);
            FB_Init(
                false,
                false,
                globalContext: globalContext
            );
        }

        public virtual void __init(IGlobalContext globalContext)
        {
            var ctx = ((__GlobalContext)globalContext);
            dsegstart = 0;
            daxdiff = 0;
            dseglength = 0;
            dsegrestlength = 0;
            bsprofile = default(bool);
        }

        public virtual object __getDeepCopy(IGlobalContext globalContext)
        {
            var ctx = ((__GlobalContext)globalContext);
            Smc_addaxipo instance = new Smc_addaxipo(globalContext);
            instance.__MOVE((Smc_addaxipo)this, globalContext);
            return instance;
        }

        /// <summary>
        /// Copies all five fields by value; __getDeepCopy relies on this to fill a new instance.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext globalContext)
        {
            var _obj = ((Smc_addaxipo)obj);
            this.dsegstart = _obj.dsegstart;
            this.daxdiff = _obj.daxdiff;
            this.dseglength = _obj.dseglength;
            this.dsegrestlength = _obj.dsegrestlength;
            this.bsprofile = _obj.bsprofile;
        }

        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext)
        {
            this.__init(globalContext);
            return false;
        }

        public virtual void __main(IGlobalContext globalContext)
        {
        }

        /// <summary>
        /// With an S-profile active, the position depends only on the distance left in the segment,
        /// and the object bounds and relative position are ignored. Otherwise it returns the linear
        /// blend, for example start 10, end 20 and relpos 0.3 give 13.
        /// </summary>
        public virtual double Interpolate(double dObjStart, double dObjEnd, double drelposinobj, IGlobalContext globalContext)
        {
            var Interpolate = default(double);
            double dtheta1 = default(double);
            double dblendsline1 = default(double);

            // A zero segment length would divide by zero, so that case falls back to the linear
            // blend.
            if ((bsprofile && !(dseglength == 0)))
            {
                // Fraction of the segment already travelled, for example length 40 and 10 left
                // gives 0.75.
                dtheta1 = (1 - (dsegrestlength / dseglength)); //belongs to offset 0

                                                               //in sm3cnc_coord_rampout s-curve function blends from 0 to 1 and factor for axisvalues now is 1-profile*blender
                                                               //in sm3cnc_coord s-curve function blends from 0 to 1 and factor for axisvalues now is 1-profile*blender
                                                               //we need s-curve that satisfies x(0)=0, x'(0)=0, x''(0)=0 und x(1)=1, x'(1)=0, x''(1)=0
                                                               //therefore here dblendsline1 is not 1 at 0 (and dblendsslopeline1 not zero), but that is okay for coordinated axes outqueueing, because at this point the first axes values are cut due to path length
                dblendsline1 = ((((6 * dtheta1) - 15)) * dtheta1 + 10) * dtheta1 * dtheta1 * dtheta1; //belongs to offset 0, not to offset 4 like in sm3cnc_coord_rampout or sm3cnc_coord
                // For a theta of 0.5 the blend is 0.5, so the result lies midway through daxdiff.
                Interpolate = (this.dsegstart + (this.daxdiff * dblendsline1));
            }
            else
            {
                Interpolate = (dObjStart + ((dObjEnd - dObjStart) * drelposinobj));
            }

            return Interpolate;
        }

        /// <summary>
        /// Joins an object to the current segment only when its axis change per length matches the
        /// segment's ratio within eps, because cross-multiplying avoids a division. Returns false
        /// and leaves the state as it was otherwise.
        /// </summary>
        public virtual bool AddObjectToSProfileSegment(double dStart, double dEnd, double dObjLength, IGlobalContext globalContext)
        {
            var ctx = ((__GlobalContext)globalContext);
            var AddObjectToSProfileSegment = default(bool);
            var dObjAxisDiff = default(double);

            dObjAxisDiff = (dEnd - dStart);

            if ((System.Math.Abs(((this.dseglength * dObjAxisDiff) - (dObjLength * this.daxdiff))) < ctx.Sm3math.Globals.g_fsmc_cnc_eps))
            {
                dseglength = dseglength + dObjLength;
                daxdiff = daxdiff + dObjAxisDiff;
                // The remaining length is reset to the whole joined length.
                dsegrestlength = this.dseglength;
                AddObjectToSProfileSegment = true;
            }
            else
            {
                AddObjectToSProfileSegment = false;
            }

            return AddObjectToSProfileSegment;
        }

        /// <summary>
        /// Starts a new S-profile segment only once the previous one is used up, that is when less
        /// than eps remains; otherwise it returns false and changes nothing.
        /// </summary>
        public virtual bool StartSProfileSegment(double dStart, double dEnd, double dObjLength, IGlobalContext globalContext)
        {
            var ctx = ((__GlobalContext)globalContext);
            var StartSProfileSegment = default(bool);

            if ((this.dsegrestlength < ctx.Sm3math.Globals.g_fsmc_cnc_eps)) //if not at the end of start or objectsegment, there is no repositioning of s-curve allowed
            {
                bsprofile = true;
                dsegstart = dStart;
                dseglength = dObjLength;
                daxdiff = (dEnd - dStart);
                dsegrestlength = this.dseglength;
                StartSProfileSegment = true;
            }
            else
            {
                StartSProfileSegment = false;
            }

            return StartSProfileSegment;
        }

        /// <summary>
        /// Subtracts the distance travelled; nothing clamps the result, so it can go below zero.
        /// </summary>
        public virtual void LengthTravelled(double dDist, IGlobalContext globalContext)
        {
            dsegrestlength = dsegrestlength - dDist;
        }

        /// <summary>
        /// Sets the state back to zero and turns off the S-profile.
        /// </summary>
        public virtual void Init(IGlobalContext globalContext)
        {
            dseglength = 0;
            dsegstart = 0;
            daxdiff = 0;
            dsegrestlength = 0;
            bsprofile = false;
        }
    }
}
