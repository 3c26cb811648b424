/*
 * Bundles the values passed along during code generation: a register, a label, and flags for jump
 * optimization, jump-if-false and statement context. Each property only reads or writes its
 * backing field.
 */
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Codex86_64
{
    public class Attributes              
    {
        private Register m_Register;
        private bool m_bOptimizeJump;
		private bool m_bJumpIfFlase;
        private string m_stLabel;
        private bool m_bIsStatement;

        /// <summary>
        /// Returns a new instance on every access, so a caller can change it without affecting
        /// others; flags start false and the label null.
        /// </summary>
        public static Attributes Empty { get { return new Attributes(); } }

        public Register Register
        {
            get { return m_Register; }
            set { m_Register = value; }
        }
        
        public bool OptimizeJump
        {
            get { return m_bOptimizeJump; }
            set { m_bOptimizeJump = value; }
        }

        public string Label
        {
            get { return m_stLabel; }
            set { m_stLabel = value; }
        }

		public bool JumpIfFalse
		{
			get { return m_bJumpIfFlase; }
			set { m_bJumpIfFlase = value; }
		}

        public bool IsStatement
        {
            get { return m_bIsStatement; }
            set { m_bIsStatement = value; }
        }
    }
}
