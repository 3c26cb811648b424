/*
 * Array helpers for the visual element types: each __CREATE_n allocates a one-dimensional array
 * sized by dim[0], and the __MOVE overloads copy from source into target element by element.
 * __DUPLICATE chains them for VisuPoint arrays: it allocates through __CREATE_0, fills every slot
 * with a new VisuPoint, then lets __MOVE replace each slot with the deep copy of the matching
 * source element. Every __MOVE loops over source.Length, so target must be at least as long or an
 * IndexOutOfRangeException is thrown; target elements past that length are left as they were.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined
{
    
    public class __ArrayCopyMnVisuElements
    {
        
        /// <summary>
        /// Only dim[0] is read; an empty dim throws IndexOutOfRangeException and a negative length
        /// throws OverflowException. The slots keep their default value until a caller fills them.
        /// </summary>
        public static cmpvisuhandler.VisuPoint[] __CREATE_0(int[] dim, IGlobalContext GlobalContext)
        {
            cmpvisuhandler.VisuPoint[] result = default(cmpvisuhandler.VisuPoint[]);
            result = new cmpvisuhandler.VisuPoint[dim[0]];
            return result;
        }
        
        public static void __MOVE(cmpvisuhandler.VisuPoint[] source, cmpvisuhandler.VisuPoint[] target, IGlobalContext GlobalContext)
        {
            for (int i = 0; (i < source.Length); i = (i + 1))
            {
                // Puts the object returned by __getDeepCopy into the target slot rather than
                // writing into the element already there, so anything holding the old target
                // element keeps it unchanged.
                target[i] = (cmpvisuhandler.VisuPoint)(source[i].__getDeepCopy(GlobalContext));
            }
        }
        
        public static cmpvisuhandler.VisuPoint[] __DUPLICATE(cmpvisuhandler.VisuPoint[] source, IGlobalContext GlobalContext)
        {
            int length = source.Length;
            int[] dim = new int[] {
                    length};
            cmpvisuhandler.VisuPoint[] target = __CREATE_0(dim, GlobalContext);
            for (int i = 0; (i < length); i = (i + 1))
            {
                target[i] = new cmpvisuhandler.VisuPoint(GlobalContext);
            }
            __MOVE(source, target, GlobalContext);
            return target;
        }
        
        public static float[] __CREATE_1(int[] dim, IGlobalContext GlobalContext)
        {
            float[] result = default(float[]);
            result = new float[dim[0]];
            return result;
        }
        
        public static __IecString[] __CREATE_2(int[] dim, IGlobalContext GlobalContext)
        {
            __IecString[] result = default(__IecString[]);
            result = new __IecString[dim[0]];
            return result;
        }
        
        public static void __MOVE(float[] source, float[] target, IGlobalContext GlobalContext)
        {
            for (int i = 0; (i < source.Length); i = (i + 1))
            {
                target[i] = ((float)(source[i]));
            }
        }
        
        public static void __MOVE(__IecString[] source, __IecString[] target, IGlobalContext GlobalContext)
        {
            for (int i = 0; (i < source.Length); i = (i + 1))
            {
                // Unlike the VisuPoint and Crn overloads, this writes into the existing target
                // string, so every target slot up to source.Length must already hold an
                // __IecString.
                target[i].__MOVE(source[i]);
            }
        }
        
        public static mnvisuelem.Crn[] __CREATE_3(int[] dim, IGlobalContext GlobalContext)
        {
            mnvisuelem.Crn[] result = default(mnvisuelem.Crn[]);
            result = new mnvisuelem.Crn[dim[0]];
            return result;
        }
        
        public static void __MOVE(mnvisuelem.Crn[] source, mnvisuelem.Crn[] target, IGlobalContext GlobalContext)
        {
            for (int i = 0; (i < source.Length); i = (i + 1))
            {
                target[i] = (mnvisuelem.Crn)(source[i].__getDeepCopy(GlobalContext));
            }
        }
        
        public static visuelembase.ElementState4[] __CREATE_4(int[] dim, IGlobalContext GlobalContext)
        {
            visuelembase.ElementState4[] result = default(visuelembase.ElementState4[]);
            result = new visuelembase.ElementState4[dim[0]];
            return result;
        }
    }
}
