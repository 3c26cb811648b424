/*
 * Holds two integer fields, kdq and agu, and resets both to zero through arm, which calls __init
 * and always returns false. __getDeepCopy builds an empty instance and fills it by calling __MOVE,
 * which copies both fields from the source.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems 
{
public class Kdp
{
  public     System.Int16 kdq;
  public     System.Int64 agu;
  public   Kdp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext)GlobalContext;
arm( false, false, GlobalContext );
  }
  /// <summary>
  /// Fields keep the language default of zero; __init is not called here.
  /// </summary>
  public   Kdp()
  {
  }
  public virtual void  __init( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext)GlobalContext;
kdq = 0;
agu = 0;
  }
  public virtual System.Object  __getDeepCopy( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext context = (__GlobalContext)GlobalContext;
Kdp copy = new  Kdp();
(( Kdp )copy ) .__MOVE(  this , GlobalContext );
return ( System.Object ) copy;
  }
  public virtual void  __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // Throws InvalidCastException when obj is not a Kdp.
    Kdp source = (Kdp)obj;
kdq = source.kdq;
agu = source.agu;
  }
  public virtual System.Boolean  arm(System.Boolean dkb, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
__init( GlobalContext );
System.Boolean result = false;
return result;
  }
}
}
