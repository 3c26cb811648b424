using System;
using System.Xml;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
	public class LanguageModelGenerator : IStGeneratorVisitor
	{
		private XmlWriter m_writer;

		private string _stMessageGuid = null;

		private System.Collections.Generic.List<System.Collections.Generic.List<string>> _codeListTable;
		private MultipleStringBuilder _codeStringBuilder;

		public LanguageModelGenerator(XmlWriter xml, System.Collections.Generic.List<System.Collections.Generic.List<string>> codeListTable)
		{
			m_writer = xml;
			_codeListTable = codeListTable;
			_codeStringBuilder = new MultipleStringBuilder();
		}

		/// <summary>
		/// No table is given here, so statements are always written inline.
		/// </summary>
		public LanguageModelGenerator(XmlWriter xml)
		{
			m_writer = xml;
		}

		#region IStGeneratorVisitor Members

		/// <summary>
		/// Table mode needs both the builder and the table. Only the first constructor sets them.
		/// </summary>
		public void visit(IStStatement elem)
		{
			if (_codeStringBuilder != null && _codeListTable != null)
			{
				_codeStringBuilder.Append(elem.GenerateST());
			}
			else
			{
				m_writer.WriteString(elem.GenerateST());
			}
		}

		public void visit(MethodHelper mh)
		{
			// An empty parent guid means a top-level POU, and no pou-id attribute is written.
			bool bMethod = mh.ParentGuid != Guid.Empty;
			m_writer.WriteStartElement(bMethod ? "method" : "pou");
			m_writer.WriteAttributeString("id", mh.Guid.ToString());

			if (bMethod)
				m_writer.WriteAttributeString("pou-id", mh.ParentGuid.ToString());

			m_writer.WriteAttributeString("name", mh.Name);
			m_writer.WriteStartElement("interface");

			AppendMessageGuid(false);

			m_writer.WriteString(mh.Prototype);

			mh.Declaration.Generate(this);

			m_writer.WriteEndElement();

			m_writer.WriteStartElement("body");
			if(_codeListTable != null)
			{
				// The count is read before this method's entry is added, so it equals that entry's
				// future index. For example, a table with 2 entries gives reference "2".
				m_writer.WriteAttributeString("string-table-reference", _codeListTable.Count.ToString());
			}

			AppendMessageGuid(true);
			mh.Statements.Generate(this);

			if (_codeStringBuilder != null && _codeListTable != null)
				_codeListTable.Add(_codeStringBuilder.Release());

			m_writer.WriteEndElement();
			m_writer.WriteEndElement();
		}

		public void visit(FbHelper fb)
		{
			m_writer.WriteStartElement("pou");
			m_writer.WriteAttributeString("id", fb.Guid.ToString());
			m_writer.WriteAttributeString("name", fb.Name);

			m_writer.WriteStartElement("interface");
			AppendMessageGuid(false);
			m_writer.WriteString(fb.Prototype);
			fb.Declaration.Generate(this);
			m_writer.WriteEndElement();

			m_writer.WriteStartElement("body");
			// The function block body is always an inline ";", even in table mode, so it never
			// uses a table entry.
			AppendMessageGuid(false);
			m_writer.WriteString(";");
			m_writer.WriteEndElement();

			m_writer.WriteEndElement();

			// Methods become sibling elements after the closed pou element, and each one is linked
			// to the block through pou-id.
			foreach (MethodHelper mh in fb.Methods)
				mh.Generate(this);
		}

		public void visit(DeclarationHelper dh)
		{
			m_writer.WriteString(dh.GenerateST());
		}

		#endregion

		public string MessageGuidPragma
		{
			get { return _stMessageGuid; }
			set { _stMessageGuid = value; }
		}

		private void AppendMessageGuid(bool bToCodeList)
		{
			if (_stMessageGuid != null)
			{
				if (bToCodeList && _codeStringBuilder != null)
					_codeStringBuilder.Append(_stMessageGuid);
				else
					m_writer.WriteString(_stMessageGuid);
			}
		}
	}
}
