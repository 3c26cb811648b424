/*
 * Scans characters read one at a time from an Ahu and extracts a token that is either a bare > or
 * a space, optional further spaces, a percent sign, more characters and a closing >. joh runs a
 * state machine whose states 0, 1, 2, 3 and 255 equal Anb's constants, writes the extracted text
 * into an __IecString and reports through a ShortWrapper how far it read. The other members keep
 * no state.
 */
using System;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.stringutils;
namespace _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Ana
	{
		public Ana(IGlobalContext GlobalContext) 
	        {
		__GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	     arm(false, false, GlobalContext);
	        }
		public virtual void __init(IGlobalContext GlobalContext)
		{
	        __GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
		}
	    
	    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	    {
	        __GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	        Ana result = new Ana(GlobalContext);
	        result.__MOVE(this, GlobalContext);
	        return result;
	    }
	    
	    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	    {
	        Ana srcRef = (Ana)obj;
	    }
	
	public virtual  bool arm(bool biy, bool baj ,IGlobalContext GlobalContext)
	        {
	        __init(GlobalContext);
	    bool result = false;
			return result;
	        }
	
	public virtual  bool joh(_3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu joi, _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu joj, Int16 ua, Int16 jok, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ihq, _3S.ElreVia.ConvertedIECCode.ShortWrapper jol, IGlobalContext GlobalContext)
	        {
	    bool isValid = false;
	    Int16 state = (Int16)0;
	    Int16 position = (Int16)0;
	    Int16 character = (Int16)0;
	    Int16 outIndex = (Int16)0;
	    Int16 spaceChar = (Int16)32;
	    Int16 percentChar = (Int16)37;
	    Int16 closingChar = (Int16)62;
	      // Reading starts jok characters past ua, while the length reported in jol is measured
	      // from ua itself.
	      position = (Int16)(ua+jok);
	        while(3 !=state && !(255 ==state)) {
	            // Only the low byte of each value from iia is kept, so codes compare in 0 to 255
	            // against ASCII space (32), percent (37) and > (62).
	            character = (Int16)((joi.iia(position, GlobalContext)) & 255);
	            // State 0 accepts only a space or > at the first position; anything else fails at
	            // once.
	            if (state==0) {
	                if (character==spaceChar) {
	                   state = (short)1; 
	                 }
	 else 	if (character==closingChar) {
	                   state = (short)3; 
	                 }
	 else {
	                      state = (short)255;
 	                }
	              }
	 else 	if (state==1) {
	                // Further spaces are skipped without output; the % is the first character
	                // written to ihq.
	                if (character==spaceChar) {
	 }
	 else 	if (character==percentChar) {
	                   state = (short)2; 
	                   ihq.setCharacter(outIndex, character); 
	                   outIndex++; 
	                 }
	 else {
	                      state = (short)255;
 	                }
	              }
	 else 	if (state==2) {
	               // A zero byte before the closing > ends the scan as failed, so an unterminated
	               // token is rejected.
	               if (character==0) {
	                   state = (short)255; 
	                 }
	 else 	if (character==closingChar) {
	                   state = (short)3; 
	                 }
	 else {
	                   ihq.setCharacter(outIndex, character); 
	                   outIndex++; 
	                 }
	              }
	            // position advances past every accepted character, including the closing >, so on
	            // success it points just after it.
	            if (255 !=state) {
	                position++;
 	              }
	          }
	isValid = 255!=state;
	        if (isValid) {
	            // Example: ua 0, jok 3 and characters space, %, d, > at 3 to 6 give states 1, 2,
	            // 2, 3, position 7, jol 7 and ihq "%d"; a bare > at 3 gives jol 4 and an empty
	            // ihq.
	            jol.value = (Int16)(position-ua);
	            ihq.setCharacter(outIndex, (Int16)0);
	          }
	 else {
	            // On failure jol is -1 and ihq is cut to empty at index 0, whatever was written to
	            // it before.
	            jol.value = (short)-1;
	            ihq.setCharacter((short)0, (short)0);
	          }
	        return isValid;
	        }
	
	public virtual  void alb(IGlobalContext GlobalContext)
	        {
	        }
	}
}
