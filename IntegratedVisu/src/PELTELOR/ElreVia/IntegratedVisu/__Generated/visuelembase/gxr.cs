/*
 * Holds fixed values as public fields: spacing, origin and layout integers, mode and command
 * codes, a dialog name string and a list limit. All of them are assigned once in the constructor,
 * so they can be read as soon as the object exists and no later call is needed first. The fields
 * are public and writable, so any holder of the instance can change them afterwards.
 */
using System;
using PELTELOR.ElreVia;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Definiert Konstanten.
    /// </summary>
    public class VisuConstants2
    {
        public short BaseSpacing;
        
        public int OriginX;
        
        public int OriginY;
        
        public int Stride;
        
        public int Step;
        
        public int Gap;
        
        public int Margin;
        
        public int Padding;
        
        public int Border;
        
        public short ModeNone;
        
        public short ModeFirst;
        
        public short ModeSecond;
        
        public short ModeThird;
        
        public short ModeFourth;
        
        public short ModeFifth;
        
        public short CommandA;
        
        public short CommandB;
        
        public short CommandC;
        
        public short CommandD;
        
        public short CommandE;
        
        public short CommandF;
        
        public short CommandG;
        
        public short CommandH;
        
        public short CommandI;
        
        public short CommandJ;
        
        public short CommandK;
        
        public short CommandL;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DialogName;
        
        public short CommandM;
        
        /// <summary>
        /// Maximale Anzahl der Einträge in der Liste.
        /// </summary>
        public short MaxItems;
        
        /// <summary>
        /// The constructor never reads GlobalContext. Every field is set from a literal.
        /// </summary>
        public VisuConstants2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // These values are fixed in the constructor, and __Init does not change them.
            this.BaseSpacing = 10;
            this.OriginX = 0;
            this.OriginY = 1;
            this.Stride = 2;
            this.Step = 1;
            this.Gap = 2;
            this.Margin = 3;
            this.Padding = 4;
            this.Border = 5;
            // The mode codes run from 0 for ModeNone up to 5 for ModeFifth, one step apart.
            this.ModeNone = 0;
            this.ModeFirst = 1;
            this.ModeSecond = 2;
            this.ModeThird = 3;
            this.ModeFourth = 4;
            this.ModeFifth = 5;
            // The command codes rise by one from 14 for CommandA to 25 for CommandL.
            this.CommandA = 14;
            this.CommandB = 15;
            this.CommandC = 16;
            this.CommandD = 17;
            this.CommandE = 18;
            this.CommandF = 19;
            this.CommandG = 20;
            this.CommandH = 21;
            this.CommandI = 22;
            this.CommandJ = 23;
            this.CommandK = 24;
            this.CommandL = 25;
            // Each instance gets its own string object, so changing one instance's DialogName does
            // not affect another instance.
            this.DialogName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("OpenFileDialog");
            // CommandM holds the same value as CommandL, 25, so a comparison by value matches
            // both.
            this.CommandM = 25;
            // MaxItems = 20 bounds every loop in ItemList4 and has to equal that class's array
            // size.
            this.MaxItems = 20;
        }
        
        /// <summary>
        /// Initialisiert die globalen Variablen.
        /// </summary>
        /// <param name="GlobalContext"></param>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // This cast is the only statement. Its result is unused, but a context that is not a
            // __GlobalContext still throws an InvalidCastException here.
            __GlobalContext @__global = (__GlobalContext) GlobalContext;
        }
    }
}
