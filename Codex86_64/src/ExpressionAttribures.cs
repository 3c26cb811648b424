/*
 * Carries per-expression code generator settings: the access-mode override is reachable through
 * ICodeGeneratorAttributes, while the label and register are reachable only through this concrete
 * internal type.
 */
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Codex86_64
{
    internal class ExpressionAttribures
        :ICodeGeneratorAttributes
    {
        private AccessModeFlags m_amf;
        private string m_stLabel;
		private Register m_RegSwitch;

        #region ICodeGeneratorAttributes Members

        public AccessModeFlags OverwriteAM
        { 
            get { return m_amf; }
            set { m_amf = value; }
        }

        #endregion

        public string Label
        {
            get { return m_stLabel; }
            set { m_stLabel = value; }
        }

		public Register RegSwitch
		{
			get { return m_RegSwitch; }
            set { m_RegSwitch = value; }
		}
    }
}
