/*
 * Describes one variable declaration whose name, type and scope are fixed in the constructor and
 * never change, while every other IVarDeclaration2 member returns a constant value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PELTELOR.ElreVia.VarDeclObject;

namespace ApplicationComposerDeviceDiagnosis
{
    public class VarDecl : IVarDeclaration2
    {
        private string m_stName;
        private string m_stType;
        private VarDeclarationScope m_Scope;

        /// <summary>
        /// No argument is checked, so a null name or type is stored and returned as it is.
        /// </summary>
        public VarDecl(string stName, string stType, VarDeclarationScope scope)
        {
            m_stName = stName;
            m_stType = stType;
            m_Scope = scope;
        }

        #region IVarDeclaration2 Members

        public string[] Pragmas
        {
            // Returns a new empty array on each call.
            get { return new List<string>().ToArray(); }
        }

        public VarDeclarationScope Scope
        {
            get { return m_Scope; }
        }

        public string Name
        {
            get { return m_stName; }
        }

        public string Type
        {
            get { return m_stType; }
        }

        /// <summary>
        /// InitValue, Address and Comment all return null, so such a declaration never carries an
        /// initializer, an address or a comment.
        /// </summary>
        public string InitValue
        {
            get { return null; }
        }

        public string Address
        {
            get { return null; }
        }

        public string Comment
        {
            get { return null; }
        }

        /// <summary>
        /// No flags are ever set.
        /// </summary>
        public VarDeclarationFlags Flags
        {
            get { return VarDeclarationFlags.None; }
        }

        #endregion
    }
}
