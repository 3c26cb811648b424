namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    /// <summary>
    /// Four points (the corners or slots of an element), each its own VisuPoint; the old short
    /// name of the class is Em, of Items ahu.
    /// </summary>
    public class ChildSlots
    {
        public cmpvisuhandler.VisuPoint[] Items;

        public ChildSlots(IGlobalContext GlobalContext)
        {
            this.ResetState(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            this.Items = new cmpvisuhandler.VisuPoint[4];
            for (int index = 0; index < this.Items.Length; index++)
            {
                this.Items[index] = new cmpvisuhandler.VisuPoint(GlobalContext);
            }
        }

        /// <summary>A new instance with its own points, copied from this one.</summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            ChildSlots copy = new ChildSlots(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>Copies the points of obj into this instance's own points.</summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ChildSlots source = (ChildSlots)obj;
            for (int index = 0; index < this.Items.Length; index++)
            {
                this.Items[index].__MOVE(source.Items[index], GlobalContext);
            }
        }

        public virtual System.Int64 __checksum()
        {
            System.Int64 result = 0;
            // Order matters: each point is rotated in turn, so swapping two points gives a
            // different checksum.
            result += __Rotate.ror((long)this.Items[0].__checksum(), 2, 32);
            result = __Rotate.ror(result, 3, 32);
            result += __Rotate.ror((long)this.Items[1].__checksum(), 2, 32);
            result = __Rotate.ror(result, 3, 32);
            result += __Rotate.ror((long)this.Items[2].__checksum(), 2, 32);
            result = __Rotate.ror(result, 3, 32);
            result += __Rotate.ror((long)this.Items[3].__checksum(), 2, 32);
            result = __Rotate.ror(result, 3, 32);

            return result;
        }

        /// <summary>The two flags are ignored; re-runs __init and returns false.</summary>
        public virtual bool ResetState(bool firstFlag, bool secondFlag, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            return false;
        }
    }
}
