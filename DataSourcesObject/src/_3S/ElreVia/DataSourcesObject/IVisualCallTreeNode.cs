/*
 * Declares a node of a tree of visualization calls that can be walked through its parent and its
 * indexed children, and edited by adding and removing child nodes. A node is updated from data
 * source objects and fills replacement paths, frame data counts, variable declarations and
 * implementation statements through a language model helper and a shared string table.
 */
namespace PELTELOR.ElreVia.DataSourcesObject
{
	using System.Collections.Generic;

	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Core.LanguageModel;

	internal interface IVisualCallTreeNode
	{
		string Name
		{
			get;
		}

		int ChildCount
		{
			get;
		}

		IVisualCallTreeNode GetChild( int nIndex );

		IVisualCallTreeNode Parent
		{
			get;
			set;
		}

		void AddNode( IVisualCallTreeNode node );

		void RemoveNode( IVisualCallTreeNode node );

		void RemoveAllNodes();

		IVisualCallTreeNode[] GetNodes();

		void Update( IDataSourceObject[] dataSourceObjects );

		void UpdateReplacementPath( ref string stVisu, ref string stName, ref string stReplacement );

		void CountFrameData( ref int nFrameData, ref int nReplacementInfo );

		void FillDeclarations( List<LBHVariable> variables, LanguageModelHelper lmHelp, System.Collections.Hashtable htStrings );

		void FillImplementation( ISequenceStatement2 result, LanguageModelHelper lmHelp, System.Collections.Hashtable htStrings );
	}
}
