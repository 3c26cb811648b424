/*
 * Holds short codes for basic numeric and bit-string types, numbered densely from 0 to 15 with
 * Unknown last. The class has only constants, so callers compare or switch on these raw values
 * directly.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  using System;
  using PELTELOR.ElreVia;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.VisuGenerated;
  
  public class BasicTypeCodes
  {
    // exposed fields:
      public const short Bool = ((short)0);
    
      public const short SInt = ((short)1);
    
      public const short Int = ((short)2);
    
      public const short DInt = ((short)3);
    
      public const short LInt = ((short)4);
    
      public const short USInt = ((short)5);
    
      public const short UInt = ((short)6);
    
      public const short UDInt = ((short)7);
    
      public const short ULInt = ((short)8);
    
      public const short Real = ((short)9);
    
      public const short LReal = ((short)10);
    
      public const short Byte = ((short)11);
    
      public const short Word = ((short)12);
    
      public const short DWord = ((short)13);
    
      public const short LWord = ((short)14);
    
      /// <summary>
      /// Code 15 ends the run. A new type added here needs a value not already taken, because
      /// callers compare the raw shorts.
      /// </summary>
      public const short Unknown = ((short)15);
  }
}
