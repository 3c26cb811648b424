/*
 * Writes a readable text dump of generated POUs to a TextWriter by visiting the helper tree. A
 * function block prints a marker comment, its prototype, its declarations and a ";" body, and then
 * visits each of its methods. A method prints its prototype, declarations and statements between
 * begin and end comments. Statements and declarations each write their ST text as one line.
 */
using System;
using System.IO;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
	// helper, stuff for dumping of the generated pou
	public class DumpGenerator : IStGeneratorVisitor
	{
		public DumpGenerator(TextWriter tw)
		{
			m_tw = tw;
		}

		#region IStGeneratorVisitor Members

		public void visit(IStStatement elem)
		{
			m_tw.WriteLine(elem.GenerateST());
		}

		public void visit(MethodHelper mh)
		{
			m_tw.WriteLine("// Implementation of Method {0} with Guid {1}, belonging to POU {2}", 
							mh.Name,
							mh.Guid.ToString(),
							mh.ParentGuid.ToString() );
			m_tw.WriteLine(mh.Prototype);
			mh.Declaration.Generate( this );
			mh.Statements.Generate( this );
			m_tw.WriteLine("// End Implementation of Method {0}", mh.Name );
			m_tw.WriteLine();
		}

		public void visit(FbHelper fb)
		{
			m_tw.WriteLine("// Implementation Fb {0} with Guid {1}", 
							fb.Name,
							fb.Guid.ToString());
			m_tw.WriteLine( fb.Prototype );
			fb.Declaration.Generate(this);
			m_tw.WriteLine(";");
			m_tw.WriteLine("// End Implementation of Fb {0}", fb.Name );
			m_tw.WriteLine();


			// The methods are dumped after the function block's end marker, so each one appears as
			// a separate block.
			foreach (MethodHelper mh in fb.Methods)
				mh.Generate(this);
		}

		public void visit(DeclarationHelper dh)
		{
			m_tw.WriteLine(dh.GenerateST());
		}

		#endregion

		private TextWriter m_tw;
	}
}
