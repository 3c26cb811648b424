/*
 * Holds one boolean flag, kul, that can be reset and copied through a global context. The context
 * constructor resets the flag by calling arm, which calls __init. __getDeepCopy builds a bare
 * instance and fills it through __MOVE.
 */
using System;
using _3S.ElreVia.DeviceVersionChecking;
using _3S.ElreVia;
using _3S.ElreVia.Logging;
using _3S.ElreVia.Online;
using _3S.ElreVia.OnlineSelection;
using _3S.ElreVia.VisuElems;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IEC61131_3;
using _3S.ElreVia.VisuElems.Persistence;
using _3S.ElreVia.IntegratedVisu;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
     public class Kuk {
public bool kul;
public Kuk(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{__GlobalContext f = (__GlobalContext) GlobalContext;
arm((Boolean) (false),(Boolean) (false), GlobalContext);
}
public Kuk()
{
}
public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{__GlobalContext f = (__GlobalContext) GlobalContext;
kul = false;
}
public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{__GlobalContext f = (__GlobalContext) GlobalContext;
Kuk i = new Kuk();
// The parameterless constructor does no reset, so kul comes only from this copy.
i.__MOVE((object) this, GlobalContext);
return (object) i;
}
public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{Kuk f = (Kuk) obj;
this.kul = f.kul;
}
public virtual Boolean arm(Boolean dqc,Boolean baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{__init(GlobalContext);Boolean arm = false;
return (Boolean) arm;
}
}
}
