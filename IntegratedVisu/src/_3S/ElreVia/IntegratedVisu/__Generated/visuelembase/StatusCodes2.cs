/*
 * Defines six Int16 constants valued 0 to 5, read as StatusCodes2.StatusCodeZero through
 * StatusCodes2.StatusCodeFive.
 */
using System;
using System.Runtime.CompilerServices; 
using static System.Math;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__Functions;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecLibFunctions;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__BitAccess;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__StringFunctions;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class StatusCodes2 {
    /// <summary>
    /// As const values these are copied into calling code at compile time, so changing one means
    /// rebuilding every user, and none can change at run time.
    /// </summary>
    public const System.Int16 StatusCodeZero = (System.Int16)0;
    public const System.Int16 StatusCodeOne = (System.Int16)1;
    public const System.Int16 StatusCodeTwo = (System.Int16)2;
    public const System.Int16 StatusCodeThree = (System.Int16)3;
    public const System.Int16 StatusCodeFour = (System.Int16)4;
    public const System.Int16 StatusCodeFive = (System.Int16)5;
}
/* Class StatusCodes2 */
}
