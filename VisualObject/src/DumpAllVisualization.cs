/*
 * Provides an internal batch command that writes the members of every visualization in the primary
 * project to an indented XML file. ExecuteBatch collects the visualization stubs and reads each
 * object. It then flattens the object's element list and writes one member list per element that
 * implements IVisualElem5. Each member's numeric ID is resolved to a path by a single
 * TypeNodeIDToPathVisitor, whose CurrentTypeNodeTree is switched to the current element's tree
 * before its members are written. Member values that are type nodes are written as nested elements
 * by a TypeNodeXMLDumpVisitor, which reaches each node kind through Accept and the matching visit
 * overload.
 */
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;
using PELTELOR.ElreVia.Core;
using System.Xml;
using PELTELOR.ElreVia.VisualElem;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using System.Drawing;
using System;
using System.Diagnostics;

namespace PELTELOR.ElreVia.VisualObject
{
    [TypeGuid("{5994913B-CC23-4594-B2AC-7F3AE727837F}")]
    public class DumpAllVisualizations : IStandardCommand
    {
        public string[] CreateBatchArguments()
        {
            return new string[0];
        }

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public System.Guid Category
        {
            get
            {
                return new Guid("{A1E02DE2-F18A-4EA4-B2DC-56537264BC62}");
            }
        }

        public string Name
        {
            get
            {
                return "TODO: DumpAllVisualizations";
            }
        }

        public string Description
        {
            get
            {
                return Name;
            }
        }

        public string ToolTipText
        {
            get
            {
                return Description;
            }
        }

        public Icon SmallIcon
        {
            get
            {
                return null;
            }
        }

        public Icon LargeIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// IsVisible is false for the context menu, so Enabled reduces to whether a primary project
        /// exists.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.IsVisible( bContextMenu: true ) || this.IsVisible( bContextMenu: false );
            }
        }

        public bool IsVisible( bool bContextMenu )
        {
            // Do not show command in context menu
            if( bContextMenu )
                return false;
            
			return SystemInstances.Engine.Projects.PrimaryProject != null;
        }

        public string[] BatchCommand
        {
            get
            {
                return new string[] { "internal", "dumpallvisualizations" };
            }
        }

        /// <summary>
        /// Writes a root Visualizations element holding one Visualization element per readable
        /// object, named by its name attribute, each holding one VisualElemMemberList per element;
        /// the lists carry no attribute identifying the element they belong to.
        /// </summary>
        public void ExecuteBatch( string[] arguments )
        {
            // Reads PrimaryProject.Handle without a null check, so a primary project must exist;
            // the stubs are gathered before the file is opened.
            IMetaObjectStub[] visus = GetAllVisualizationStubs();

            var progress = SystemInstances.Engine.StartLengthyOperation();
            // The relative file name resolves against the process's current directory, and
            // FileMode.Create replaces any existing file; the text is written as UTF-16 through
            // Encoding.Unicode.
            var fileStream = new FileStream( "VisualizationsDump.xml", FileMode.Create, FileAccess.Write );
            var streamWriter = new StreamWriter( fileStream, Encoding.Unicode );
            var xmlWriter = new XmlTextWriter( streamWriter );
            xmlWriter.Formatting = Formatting.Indented;
            // One path visitor is reused for all elements; only its tree is swapped per element.
            var typeNodeXmlDumpVisitor = new TypeNodeIDToPathVisitor();
            try
            {
                progress.NextTask( "Dumping Visus", visus.Length, "Visualizations" );
                xmlWriter.WriteStartElement( "Visualizations" );
                foreach( IMetaObjectStub visu in visus )
                {
                    progress.TaskProgress( visu.Name );
                    IMetaObject visualizationObject = null;
                    try
                    {
                        visualizationObject = SystemInstances.ObjectMgr.GetObjectToRead( visu.ProjectHandle, visu.ObjectGuid );
                        // Objects that cannot be read produce no Visualization element; objects
                        // that are not IVisualObject produce an empty one carrying just the name.
                        if( visualizationObject != null )
                        {
                            xmlWriter.WriteStartElement( "Visualization" );
                            xmlWriter.WriteAttributeString( "name", visualizationObject.Name );
                            var visualizationWithElements = visualizationObject.Object as IVisualObject;
                            if( null != visualizationWithElements )
                            {
                                var visuElemList = visualizationWithElements.VisualElemList;
                                var visuElemListFlattened = new FlatVisualElementList( visuElemList );
                                var descriptionTreeCache = new DescriptionTreeCache( visuElemListFlattened );

                                foreach( FlatVisualElementEntry entry in visuElemListFlattened )
                                {
                                    var visuElemToDump = entry.Element as VisualElem.IVisualElem5;

                                    if( null != visuElemToDump )
                                    {
                                        // The tree must be set before members are dumped, since
                                        // DumpVisualElemMember resolves each member ID against it.
                                        var currentTypeNodeTree = descriptionTreeCache.GetTypeNodeTree( visuElemToDump.Identification );
                                        typeNodeXmlDumpVisitor.CurrentTypeNodeTree = currentTypeNodeTree;
                                        IVisualElemMemberList vemList = visuElemToDump.MemberList;
                                        xmlWriter.WriteStartElement( "VisualElemMemberList" );
                                        foreach( VisualElem.IVisualElemMember vem in vemList )
                                        {
                                            this.DumpVisualElemMember( xmlWriter, vem, typeNodeXmlDumpVisitor );
                                        }
                                        xmlWriter.WriteEndElement();
                                    }
                                }
                            }
                            xmlWriter.WriteEndElement();
                        }
                    }
                    catch( Exception )
                    {
                        throw;
                    }
                }
                xmlWriter.WriteEndElement();
            }
            finally
            {
                // Runs even when dumping fails, so the progress operation always ends and the
                // writers are closed, leaving whatever was written so far; writers are flushed and
                // closed from outermost to the underlying stream.
                progress.Finish();
                xmlWriter.Flush();
                streamWriter.Flush();
                fileStream.Flush();
                xmlWriter.Close();
                streamWriter.Close();
                fileStream.Close();
            }
        }

        /// <summary>
        /// Writes a VisualElemMember element with id and path attributes; a type-node value becomes
        /// nested elements, any other value its ToString text, and a null value the literal text
        /// null, which reads the same as a string value null.
        /// </summary>
        private void DumpVisualElemMember( XmlTextWriter xmlwriter, VisualElem.IVisualElemMember vem, TypeNodeIDToPathVisitor pathVisitor )
        {
            xmlwriter.WriteStartElement( "VisualElemMember" );

            xmlwriter.WriteAttributeString( "id", vem.Id.ToString() );
            // The path comes from a search of the current tree for a node whose CRC ID equals the
            // member ID.
            string stVisuElemMemberPath = pathVisitor.FindPathToID( vem.Id );
            xmlwriter.WriteAttributeString( "path", stVisuElemMemberPath );
            if( null != vem.Value )
            {
                if( vem.Value is VisualElem.ITypeNode )
                {
                    // The attributes above must precede this call, because the visitor writes
                    // child elements and XmlWriter accepts attributes only before an element's
                    // content.
                    var typeNodeDumpVisitor = new TypeNodeXMLDumpVisitor( xmlwriter, pathVisitor, (VisualElem.ITypeNode)vem.Value );
                    typeNodeDumpVisitor.Visit();
                }
                else
                    xmlwriter.WriteAttributeString( "value", vem.Value.ToString() );
            }
            else
                xmlwriter.WriteAttributeString( "value", "null" );
            xmlwriter.WriteEndElement();
        }

        /// <summary>
        /// Loads a stub for every object in the primary project and keeps those whose type is
        /// VisualObject or derives from it; objects are not opened here.
        /// </summary>
        private IMetaObjectStub[] GetAllVisualizationStubs()
        {
            var projHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            var allObjects = SystemInstances.ObjectMgr.GetAllObjects( projHandle );

            var visus = new List<IMetaObjectStub>();
            foreach( var objGuid in allObjects )
            {
                var current = SystemInstances.ObjectMgr.GetMetaObjectStub( projHandle, objGuid );
                if( typeof( VisualObject ).IsAssignableFrom( current.ObjectType ) )
                {
                    visus.Add( current );
                }
            }
            return visus.ToArray();
        }
    }

    /// <summary>
    /// Writes a type-node subtree as nested XML elements named after the node interface, each
    /// carrying its CompletePath in a pathHelp attribute.
    /// </summary>
    class TypeNodeXMLDumpVisitor : VisualElem.ITypeNodeVisitor
    {
        private XmlTextWriter _xmlwriter;
        private TypeNodeIDToPathVisitor _pathVisitor;
        private VisualElem.ITypeNode _typeNode;

        internal TypeNodeXMLDumpVisitor( XmlTextWriter xmlwriter, TypeNodeIDToPathVisitor pathVisitor, VisualElem.ITypeNode typeNode )
        {
            _xmlwriter = xmlwriter;
            _pathVisitor = pathVisitor;
            _typeNode = typeNode;
        }

        /// <summary>
        /// Starts from the children of the given node, so the root node gets no element of its own;
        /// its children are nested directly inside the current VisualElemMember.
        /// </summary>
        internal void Visit()
        {
            foreach( VisualElem.ITypeNode subNode in _typeNode )
                subNode.Accept( (VisualElem.ITypeNodeVisitor)this );
        }

        #region ITypeNodeVisitor Member

        /// <summary>
        /// Must be called right after WriteStartElement and any other attributes, since it writes
        /// an attribute before recursing into child elements via Accept.
        /// </summary>
        private void HelpVisit( VisualElem.ITypeNode node )
        {
            _xmlwriter.WriteAttributeString( "pathHelp", node.CompletePath );
            foreach( VisualElem.ITypeNode subNode in node )
                subNode.Accept( (VisualElem.ITypeNodeVisitor)this );
        }

        public void visit( VisualElem.IStructuredTypeNode node )
        {
            _xmlwriter.WriteStartElement( "IStructuredTypeNode" );
            this.HelpVisit( node );
            _xmlwriter.WriteEndElement();
        }


        public void visit( VisualElem.IArrayTypeNode node )
        {
            _xmlwriter.WriteStartElement( "IArrayTypeNode" );
            this.HelpVisit( node );
            _xmlwriter.WriteEndElement();
        }


        public void visit( VisualElem.IPointerTypeNode node )
        {
            _xmlwriter.WriteStartElement( "IPointerTypeNode" );
            this.HelpVisit( node );
            _xmlwriter.WriteEndElement();
        }


        public void visit( VisualElem.IBasicTypeNode node )
        {
            _xmlwriter.WriteStartElement( "IBasicTypeNode" );
            // The value attribute is written before HelpVisit so both attributes precede the child
            // elements; a null value is written as the text null.
            if( null != node.Value )
                _xmlwriter.WriteAttributeString( "value", node.Value.ToString() );
            else
                _xmlwriter.WriteAttributeString( "value", "null" );
            this.HelpVisit( node );
            _xmlwriter.WriteEndElement();
        }

        public void visit( VisualElem.IDynamicArrayNode node )
        {
            _xmlwriter.WriteStartElement( "IDynamicArrayNode" );
            this.HelpVisit( node );
            _xmlwriter.WriteEndElement();
        }


        public void visit( VisualElem.IVisualizationNode node )
        {
            _xmlwriter.WriteStartElement( "IVisualizationNode" );
            this.HelpVisit( node );
            _xmlwriter.WriteEndElement();
        }

        #endregion


    }

    /// <summary>
    /// Resolves a member ID to the CompletePath of the type node whose CRCIdNumber matches it, by a
    /// depth-first search of the tree set through CurrentTypeNodeTree.
    /// </summary>
    internal class TypeNodeIDToPathVisitor : VisualElem.ITypeNodeVisitor
    {
        #region ITypeNodeVisitor Member

        private Hashtable _htIdToPath = new Hashtable();
        private VisualElem.ITypeNodeTree _tree;
        private string _stPath = string.Empty;

        private bool _cancelled = false;
        private long _lID;

        internal TypeNodeIDToPathVisitor()
        {
        }

        internal VisualElem.ITypeNodeTree CurrentTypeNodeTree
        {
            set { _tree = value; }
        }

        /// <summary>
        /// Requires a tree to be set first. Resets the stop flag and stores the target ID that
        /// HelpVisit compares against, then searches each top-level node in order.
        /// </summary>
        internal string FindPathToID(long id)
        {
            Debug.Assert( _tree != null, "_tree != null" );
            _lID = id;
            _cancelled = false;
            if ( _htIdToPath.ContainsKey( id ) )
                return _htIdToPath[ id ] as string;

            foreach ( VisualElem.ITypeNode typeNode in _tree.TypeNodes )
                this.HelpVisit(typeNode);
            return _stPath;
        }

        internal void Visit()
        {
            foreach ( VisualElem.ITypeNode typeNode in _tree.TypeNodes )
                this.HelpVisit(typeNode);
        }

        /// <summary>
        /// Recurses directly over child nodes instead of through Accept. When a match is found at
        /// any depth, the path is stored and the flag is set, so every enclosing loop breaks and
        /// the remaining siblings are not searched.
        /// </summary>
        private void HelpVisit(VisualElem.ITypeNode node)
        {
            if ( node.CRCIdNumber == _lID )
            {
                _stPath = node.CompletePath;
                _cancelled = true;
                return;
            }
            foreach ( VisualElem.ITypeNode subNode in node )
            {
                this.HelpVisit(subNode);
                if ( _cancelled )
                    break;
            }
        }


        /// <summary>
        /// The visit overloads all delegate to HelpVisit, so every node kind is searched the same
        /// way.
        /// </summary>
        public void visit(VisualElem.IStructuredTypeNode node)
        {
            this.HelpVisit(node);
        }


        public void visit(VisualElem.IArrayTypeNode node)
        {
            this.HelpVisit(node);
        }


        public void visit(VisualElem.IPointerTypeNode node)
        {
            this.HelpVisit(node);
        }


        public void visit(VisualElem.IBasicTypeNode node)
        {
            this.HelpVisit(node);
        }

        public void visit( VisualElem.IDynamicArrayNode node )
        {
            this.HelpVisit(node);
        }


        public void visit(VisualElem.IVisualizationNode node)
        {
            this.HelpVisit(node);
        }

        #endregion

    }
}
