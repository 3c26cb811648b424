/*
 * Declares a class that holds two 16-bit integer constants, zero and one, plus an empty
 * parameterless constructor and no methods.
 */
using System;
using System.Drawing.Drawing2D;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
  public class Ogd
  {
    #region FB Implementation
    #region Local Datatypes

    #endregion

    #region Local Variables

    /// <summary>
    /// Const values are compiled into each caller, so callers must be rebuilt for a change here to
    /// take effect.
    /// </summary>
    public const System.Int16 Oge = (System.Int16)0;
    public const System.Int16 kmy = (System.Int16) 1;
 

    #endregion

    #region Constructors
    /// <summary>
    /// Instances carry no state, because both fields are constants.
    /// </summary>
    public Ogd()
    {
    }
    #endregion

    #region Methods
    #endregion
    #endregion

  }
}
