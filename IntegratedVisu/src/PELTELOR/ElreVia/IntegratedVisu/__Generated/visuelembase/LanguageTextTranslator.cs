/*
 * Turns an element's dynamic texts into text-list lookups. GetLanguageText builds a key from the
 * text-list prefix (or from the event flags' fallback text when the prefix is empty) and from the
 * element's DynamicTexts. It passes key and ident to Visuelembase.fsa and stores each non-empty
 * result on the ElementTexts as Caption or Hint. A caption or hint that is still untranslated is
 * then looked up from defaultCaption or defaultHint under the global text list name. The class
 * holds no fields, so construction, __init, __MOVE and deep copy do nothing beyond creating an
 * instance.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    
    
    public class LanguageTextTranslator : PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator {
        
        public LanguageTextTranslator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Prepare(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            LanguageTextTranslator __deepcopy = new LanguageTextTranslator(GlobalContext);
            __deepcopy.__MOVE(this, GlobalContext);
            return __deepcopy;
        }
        
        /// <summary>
        /// The cast is the only effect: an argument that is not a LanguageTextTranslator throws
        /// InvalidCastException.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            LanguageTextTranslator __source = ((LanguageTextTranslator)(obj));
        }
        
        public virtual bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool Prepare = false;
            return Prepare;
        }
        
        /// <summary>
        /// Both text arguments are cast to ElementTexts and DynamicTexts, so other implementations
        /// of the interfaces throw InvalidCastException. keyBuffer is shared by every key built
        /// below, so a key that points at it holds only until the next key is built there.
        /// </summary>
        public virtual IVisuStructElementTexts GetLanguageText(IVisuStructElementTexts elementTexts, IVisuStructDynamicTexts dynamicTexts, string textListPrefix, char[] defaultCaption, char[] defaultHint, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            IVisuStructElementTexts GetLanguageText = null;
            __Predefined.__IecString keyBuffer = new __Predefined.__IecString(255);
            __Predefined.__IecString identBuffer = new __Predefined.__IecString(255);
            __Predefined.__IecString dotstring = new __Predefined.__IecString(1, ".");
            char[] translated = null;
            bool newstringbuildet = false;
            bool hasResmsg = false;
            bool hasResico = false;
            __Predefined.__IecString listKey = null;
            __Predefined.__IecString textKey = null;
            __Predefined.__IecString icoident = null;
            int i = 0;
            int i1 = 0;
            translated = null;
            // Example: with an empty prefix and UseFallbackText set, the fallback text becomes the
            // prefix for every key below, including the default caption and hint keys.
            if ((__globalcontext.Stringutils.IsTextEmpty(__Predefined.__IecString.__toCharArray(textListPrefix), GlobalContext) & (__globalcontext.Visuelembase.EventFlags.UseFallbackText == true))) {
                textListPrefix = __globalcontext.Visuelembase.EventFlags.FallbackText.GetString();
            }
            // The dynamic texts are skipped entirely when dynamicTexts is Constants2.NullObject;
            // then only the default caption and hint can be set.
            if ((dynamicTexts != ((IVisuStructDynamicTexts)(__globalcontext.Visuelembase.Constants2.NullObject)))) {
                if ((__globalcontext.Stringutils.IsTextEmpty(((DynamicTexts)(dynamicTexts)).Text.value, GlobalContext) == false)) {
                    // Example: prefix "Lst" and Text "Msg1" give the key "Lst.Msg1"; a Text
                    // starting with CharDot never gets the prefix.
                    if ((__globalcontext.Stringutils.IsTextEmpty(__Predefined.__IecString.__toCharArray(textListPrefix), GlobalContext) == false) 
                                && (!((DynamicTexts)(dynamicTexts)).Text.getCharacter(0).Equals(__globalcontext.Visuelembase.CharCodes.CharDot))) {
                        // Clears keyBuffer to an empty text before the prefix, a dot and Text are
                        // appended.
                        keyBuffer.setCharacter(0, ((char)(0)));
                        __globalcontext.Stringutils.AppendChars(__Predefined.__IecString.__toCharArray(textListPrefix), keyBuffer.value, ((int)(256)), GlobalContext);
                        __globalcontext.Stringutils.AppendChars(dotstring.value, keyBuffer.value, ((int)(256)), GlobalContext);
                        __globalcontext.Stringutils.AppendChars(((DynamicTexts)(dynamicTexts)).Text.value, keyBuffer.value, ((int)(256)), GlobalContext);
                        textKey = keyBuffer;
                    }
                    else {
                        // A leading dot drops the prefix. The loop copies src[1]..src[i1] into
                        // dest[0]..dest[i1-1], keeping each character's low 8 bits, and terminates
                        // dest at i1, where i1 is Stringutils.eba's result for Text; with ".Msg1"
                        // and i1 4 this gives "Msg1".
                        if (((DynamicTexts)(dynamicTexts)).Text.getCharacter(0).Equals(__globalcontext.Visuelembase.CharCodes.CharDot)) {
                            char[] dest = keyBuffer.value;
                            char[] src = ((DynamicTexts)(dynamicTexts)).Text.value;
                            i1 = __globalcontext.Stringutils.eba(((DynamicTexts)(dynamicTexts)).Text.value, GlobalContext);
                            i = 0;
                            while (!(i > (i1 - 1))) {
                                dest[i] = ((char)((src[(i + 1)] & 255)));
                                i = (i + 1);
                            }
                            dest[i] = '\0';
                            textKey = new __Predefined.__IecString(dest);
                        }
                        else {
                            // With no prefix and no leading dot, the Text object itself, not a
                            // copy, is the key.
                            textKey = ((DynamicTexts)(dynamicTexts)).Text;
                        }
                    }
                    // Once this is set, the caption and hint lookups below reuse this textKey
                    // instead of deriving their keys through ixf.
                    newstringbuildet = true;
                }
                if ((__globalcontext.Stringutils.IsTextEmpty(((DynamicTexts)(dynamicTexts)).BoolTextFalse.value, GlobalContext) == false)) {
                    // FALSE and TRUE are replaced by ZeroText and OneText inside the caller's
                    // DynamicTexts, so the change remains in that object after the call.
                    if (((DynamicTexts)(dynamicTexts)).BoolTextFalse.Equals("FALSE")) {
                        ((DynamicTexts)(dynamicTexts)).BoolTextFalse.__MOVE(__GlobalContext.ZeroText);
                    }
                    else {
                        if (((DynamicTexts)(dynamicTexts)).BoolTextFalse.Equals("TRUE")) {
                            ((DynamicTexts)(dynamicTexts)).BoolTextFalse.__MOVE(__GlobalContext.OneText);
                        }
                    }
                    // The ident is BoolTextFalse itself when Text gave a key; otherwise ixf writes
                    // a key and an ident into keyBuffer and identBuffer from the prefix and
                    // BoolTextFalse, and those are used instead.
                    icoident = ((DynamicTexts)(dynamicTexts)).BoolTextFalse;
                    if ((newstringbuildet == false)) {
                        __globalcontext.Visuelembase.ixf(new __Predefined.__IecString(textListPrefix), ((DynamicTexts)(dynamicTexts)).BoolTextFalse, keyBuffer, identBuffer, GlobalContext);
                        textKey = keyBuffer;
                        icoident = identBuffer;
                    }
                    // The lookup runs only for an ident other than Constants2.NullObject.
                    if ((((object)(icoident)) != __globalcontext.Visuelembase.Constants2.NullObject)) {
                        translated = __globalcontext.Visuelembase.fsa(textKey.value, icoident.value, GlobalContext);
                    }
                    // Caption is set only when the result's length is above 0; hasResmsg then
                    // keeps the default caption from overwriting it.
                    if ((__globalcontext.Visuelembase.GetStringLength(translated, GlobalContext) > 0)) {
                        ((ElementTexts)(elementTexts)).Caption = translated;
                        hasResmsg = true;
                    }
                }
                // AltText follows the same steps as BoolTextFalse, but it fills Hint and sets
                // hasResico.
                if ((__globalcontext.Stringutils.IsTextEmpty(((DynamicTexts)(dynamicTexts)).AltText.value, GlobalContext) == false)) {
                    icoident = ((DynamicTexts)(dynamicTexts)).AltText;
                    if ((newstringbuildet == false)) {
                        __globalcontext.Visuelembase.ixf(new __Predefined.__IecString(textListPrefix), ((DynamicTexts)(dynamicTexts)).AltText, keyBuffer, identBuffer, GlobalContext);
                        textKey = keyBuffer;
                        icoident = identBuffer;
                    }
                    if ((((object)(icoident)) != __globalcontext.Visuelembase.Constants2.NullObject)) {
                        translated = __globalcontext.Visuelembase.fsa(textKey.value, icoident.value, GlobalContext);
                    }
                    if ((__globalcontext.Visuelembase.GetStringLength(translated, GlobalContext) > 0)) {
                        ((ElementTexts)(elementTexts)).Hint = translated;
                        hasResico = true;
                    }
                }
            }
            // The default caption is looked up only when no dynamic caption was set and
            // defaultCaption is not Constants2.NullObject. Example: prefix "Lst" gives the list
            // key "Lst." followed by GlobalTextListName, and an empty prefix gives
            // GlobalTextListName alone.
            if (((hasResmsg == false) 
                        && (defaultCaption != __globalcontext.Visuelembase.Constants2.NullObject))) {
                if ((__globalcontext.Stringutils.IsTextEmpty(__Predefined.__IecString.__toCharArray(textListPrefix), GlobalContext) == false)) {
                    // keyBuffer may still hold a key from the dynamic texts, so it is cleared
                    // first.
                    keyBuffer.setCharacter(0, ((char)(0)));
                    __globalcontext.Stringutils.AppendChars(__Predefined.__IecString.__toCharArray(textListPrefix), keyBuffer.value, ((int)(256)), GlobalContext);
                    __globalcontext.Stringutils.AppendChars(dotstring.value, keyBuffer.value, ((int)(256)), GlobalContext);
                    __globalcontext.Stringutils.AppendChars(__globalcontext.Visuelembase.Commands.GlobalTextListName.value, keyBuffer.value, ((int)(256)), GlobalContext);
                    listKey = keyBuffer;
                }
                else {
                    listKey = __globalcontext.Visuelembase.Commands.GlobalTextListName;
                }
                // An empty result leaves the element's existing Caption unchanged.
                translated = __globalcontext.Visuelembase.fsa(listKey.value, defaultCaption, GlobalContext);
                if ((__globalcontext.Visuelembase.GetStringLength(translated, GlobalContext) > 0)) {
                    ((ElementTexts)(elementTexts)).Caption = translated;
                }
            }
            // The default hint mirrors the default caption, and its list key is rebuilt in
            // keyBuffer the same way.
            if (((hasResico == false) 
                        && (defaultHint != __globalcontext.Visuelembase.Constants2.NullObject))) {
                if ((__globalcontext.Stringutils.IsTextEmpty(__Predefined.__IecString.__toCharArray(textListPrefix), GlobalContext) == false)) {
                    keyBuffer.setCharacter(0, ((char)(0)));
                    __globalcontext.Stringutils.AppendChars(__Predefined.__IecString.__toCharArray(textListPrefix), keyBuffer.value, ((int)(256)), GlobalContext);
                    __globalcontext.Stringutils.AppendChars(dotstring.value, keyBuffer.value, ((int)(256)), GlobalContext);
                    __globalcontext.Stringutils.AppendChars(__globalcontext.Visuelembase.Commands.GlobalTextListName.value, keyBuffer.value, ((int)(256)), GlobalContext);
                    listKey = keyBuffer;
                }
                else {
                    listKey = __globalcontext.Visuelembase.Commands.GlobalTextListName;
                }
                translated = __globalcontext.Visuelembase.fsa(listKey.value, defaultHint, GlobalContext);
                // Unlike the caption, which is checked with Bs > 0, the hint is tested with IsTextEmpty.
                if ((__globalcontext.Stringutils.IsTextEmpty(translated, GlobalContext) == false)) {
                    ((ElementTexts)(elementTexts)).Hint = translated;
                }
            }
            // The result is the same elementTexts object that came in, changed in place.
            GetLanguageText = ((ElementTexts)(elementTexts));
            return GetLanguageText;
        }
        
        /// <summary>
        /// Does nothing, as the translator keeps no state between calls.
        /// </summary>
        public virtual void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
}
