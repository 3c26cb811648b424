/*
 * Holds three style-key strings, one each for the push switch, the push switch with LED and the
 * power switch. The fields are null from construction until __Init creates them from fixed key
 * texts, so __Init must run before anything reads them. The constructor takes the context but does
 * nothing with it. Each call to __Init replaces the three strings with new instances.
 */
using _3S.ElreVia;
using _3S.ElreVia.IntegratedVisu.__Generated;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.__SfcInstanceClasses;
using _3S.ElreVia.IntegratedVisu.__Generated.GroupAnimations;
using _3S.ElreVia.IntegratedVisu.__Generated.Trends;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using _3S.ElreVia.IntegratedVisu.__Generated.InterfaceIdConstants;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.IntegratedVisu.__Generated.visuinputs;
using _3S.ElreVia.VisuLib;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode.System;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
    #region Partial Class 'GlobalDUTs'





    /// <summary>
    /// Style keys that decide whether the switches use a pushed image
    /// </summary>
    public class SwitchImageSettings
    { 
    
    
	
    /// <summary>
    /// Stays null until __Init runs, so calling GetString on it any earlier fails with a null
    /// reference.
    /// </summary>
    public __Predefined.__IecString PushSwitchUsePushedImage = null;
    public __Predefined.__IecString PushSwitchLedUsePushedImage = null;
    public __Predefined.__IecString PowerSwitchUsePushedImage = null;
    
		
		#region __INIT
		public SwitchImageSettings(IGlobalContext GlobalContext) 
		{ 
		} 
		public void __Init(IGlobalContext GlobalContext)  
		{ 
			__GlobalContext context = 
				(__GlobalContext)GlobalContext; 
PushSwitchUsePushedImage=new __Predefined.__IecString("Element-Switch-PushSwitch-UsePushedImage");
PushSwitchLedUsePushedImage=new __Predefined.__IecString("Element-Switch-PushSwitchLed-UsePushedImage");
PowerSwitchUsePushedImage=new __Predefined.__IecString("Element-Switch-PowerSwitch-UsePushedImage");
		} 
		#endregion __INIT 

    }
    #endregion //ofPartial Class 'GlobalDUTs'

}
