/*
 * Holds fourteen long fields that the constructor sets to fixed numbers: each Slot field gets the
 * number in its name, and Generic gets 6. No value comes from the context, so every instance holds
 * the same numbers. __Init only casts the context to __GlobalContext and sets no field.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using System;
    public class ElementCounters
    {
        public long Slot0;
        public long Slot1;
        public long Slot2;
        public long Slot3;
        public long Slot4;
        public long Slot5;
        public long Generic;
        public long Slot7;
        public long Slot8;
        public long Slot9;
        public long Slot10;
        public long Slot11;
        public long Slot12;
        public long Slot14;

        public ElementCounters(IGlobalContext GlobalContext)
        {
            Slot0 = (long)(0);
            Slot1 = (long)(1);
            Slot2 = (long)(2);
            Slot3 = (long)(3);
            Slot4 = (long)(4);
            Slot5 = (long)(5);
            Generic = (long)(6);
            Slot7 = (long)(7);
            Slot8 = (long)(8);
            Slot9 = (long)(9);
            Slot10 = (long)(10);
            Slot11 = (long)(11);
            Slot12 = (long)(12);
            Slot14 = (long)(14);
        }

        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
        }
    }
}
