/*
 * Gives generated element code a minimal parent visualization to call back into during offline
 * painting. Almost every interface member returns false, null, 0 or an empty array. Only three
 * members carry state or data. GetNamespace returns the namespace passed to the constructor.
 * GetTranslator returns a shared translator that hands texts back unchanged. ElementInfo answers
 * the size-algorithm-version query with the value last written through the algoVersion setter. If
 * the setter is never called, that query reports 0.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.VisualEditor.OfflinePainting
{

    /// <summary>
    /// Dummy visualization as IVisualisationIEC for callback handling
    /// </summary>
    internal class DummyVisualization: IVisualisationIEC
    {

        /// <summary>
        /// Reported by ElementInfo for the size-algorithm-version request; it stays 0 until the
        /// algoVersion setter assigns a value.
        /// </summary>
        private int _algoVersion = 0;

        /// <summary>
        /// Constructor for ParentVisu. This is needed for access to callback functions like Visu callbacks or the system function BOOL_TO_STRING
        /// </summary>
        internal DummyVisualization()
        {
        }

        /// <summary>
        /// Constructor for ParentVisu. This is needed for access to callback functions like Visu callbacks or the system function BOOL_TO_STRING
        /// </summary>
        /// <param name="stNamespace">Name space of visualization</param>
        internal DummyVisualization(string stNamespace)
        {
            // Null is rejected so GetNamespace never returns null; the parameterless constructor
            // leaves the namespace as String.Empty.
            if (stNamespace == null)
            {
                throw new ArgumentNullException("@stNamespace");
            }
            _namespace = stNamespace;
        }

        #region IVisualisationIEC Members

        public bool SetVisuFlagsInternal(long dwFlags, long dwParam, IGlobalContext globalContext)
        {
            return false;
        }

        public IVisuStructPoint GetSize(IGlobalContext globalContext)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// One translator instance is created per visualization and returned by every GetTranslator
        /// call.
        /// </summary>
        private DummyTranslator _translator = new DummyTranslator();

        public IVisualElementIEC[] GetElementArray(ShortWrapper nElementCount, IGlobalContext globalContext)
        {
            // Reports no child elements; nElementCount is not written, so callers keep whatever
            // count they passed in.
            return new IVisualElementIEC[0];
        }

        public short[] GetElementIdArray(ShortWrapper nElementCount, IGlobalContext globalContext)
        {
            return new short[0];
        }

        public IVisuTextTranslator GetTranslator(IGlobalContext globalContext)
        {
            return _translator;
        }

        public string GetName(bool bFullName, IGlobalContext globalContext)
        {
            return "DummyVisu";
        }

        /// <summary>
        /// namepsace of visualization
        /// </summary>
        private string _namespace = String.Empty;
        public string GetNamespace(IGlobalContext globalContext)
        {
            return _namespace;
        }

        #endregion


        /// <summary>
        /// To be set by PainterHelper
        /// </summary>
        public int algoVersion
        {
            set { _algoVersion = value; }
        }
        #region IVisualElementIEC Members

        public IVisuStructClientData GetClientData(IGlobalContext globalContext)
        {
            return null;
        }

        public bool SetClientData(IVisuStructClientData pClientData, IGlobalContext globalContext)
        {
            return false;
        }

        public bool ContainsPoint(IVisuStructPoint pt, IGlobalContext globalContext)
        {
            return false;
        }

        public bool Paint(long dwFlags, IGlobalContext globalContext)
        {
            return false;
        }

        public bool GetTextProperties(IVisuStructFont font, LongWrapper dwOptAlignment, LongWrapper dwFlags, IGlobalContext globalContext)
        {
            return false;
        }

        public IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext globalContext)
        {
            return null;
        }

        public Int16 ElementInfo(IVisu_StructElementInfo pData, IGlobalContext globalContext)
        {
            // The info request codes and result codes come from the context itself, so they are
            // only available when it implements IVisuGlobalContextAccess6.
            IVisuGlobalContextAccess6 gca6 = globalContext as IVisuGlobalContextAccess6;
            if (gca6 != null)
            {
                // Only the size-algorithm-version request is answered: dwparam1 receives
                // _algoVersion and the handled-ok code is returned. Any other request gets the
                // unknown-service code and pData is left unchanged.
                if (pData.Get_irequestedinfo() == gca6.GetVisuEleminfoVisuSizeAlgorithmVersionValue())
                {
                    pData.Set_dwparam1(_algoVersion);
                    return gca6.GetVisuEleminfoServiceHandledOkValue();
                }
                else
                    return gca6.GetVisuEleminfoServiceUnknownValue();
            }
            else
                return 0;
        }

        public bool Destruct(IGlobalContext globalContext)
        {
            return false;
        }

        public bool Update(IGlobalContext globalContext)
        {
            return false;
        }

        public bool Initialize(IVisualisationIEC parentVisu, IGlobalContext globalContext)
        {
            return false;
        }

        public char[] GetText(IGlobalContext globalContext)
        {
            return new char[0];
        }

        public bool SetStaticState(IGlobalContext globalContext)
        {
            return false;
        }

        public bool GetUpdateRects(short elemIndex, IGlobalContext globalContext)
        {
            return false;
        }

        public char[] GetTooltip(IGlobalContext globalContext)
        {
            return new char[0];
        }

        public bool HandleInput(IVisuStructEvent pEvent, IGlobalContext globalContext)
        {
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Lets the parent visualization supply a translator without doing any language lookup.
    /// </summary>
    internal class DummyTranslator : IVisuTextTranslator
    {

        #region IVisuTextTranslator Members
        public IVisuStructElementTexts GetLanguageText(IVisuStructElementTexts pElementTexts, IVisuStructDynamicTexts pDynamicTexts, string stNamespace, Char[] pstTextGuid, Char[] pstTooltipGuid, IGlobalContext globalContext)
        {
            // The element texts come back exactly as passed in, so texts are shown untranslated;
            // the dynamic texts, namespace and GUID arrays are ignored.
            return pElementTexts;
        }
        #endregion
    }

}
