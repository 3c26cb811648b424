/*
 * Provides an internal batch command that, for every visualization in the primary project, removes
 * its language model and then updates its language model entries. Each object is opened for
 * modification and handed back with SetObject even when the update fails. Failures are collected
 * per object and shown afterwards in one error message.
 */
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Objects;
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;
using PELTELOR.ElreVia.Core;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// gets all visualizations in the project and updates their language modell entries guids.
    /// May be removed if all visualizations could be guaranteed to be resaved.
    /// </summary>
    [TypeGuid( "{372C6DF1-9777-495F-A2B4-80C2A0F53351}" )]
    [SuppressMessage( "AP.Patterns", "Pat002", Justification = "No F1 help available" )]
    public class UpdateLanguageModelGuidsInAllVisualizations : IStandardCommand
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
        public Guid Category
        {
            get
            {
                return new Guid( "{A1E02DE2-F18A-4EA4-B2DC-56537264BC62}" );
            }
        }

        public string Name
        {
            get
            {
                return "TODO: Reset and update languagemodelguids";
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
        /// The context menu never shows the command, so Enabled depends only on whether a primary
        /// project exists.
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

            if ( bContextMenu )
                return false;
            return SystemInstances.Engine.Projects.PrimaryProject != null;
        }

        public string[] BatchCommand
        {
            get { return new string[] { "internal", "updatelmguids" }; }
        }

        public void ExecuteBatch( string[] arguments )
        {
            var visus = this.GetAllVisualizationStubs();

            // Collects error text keyed by object full name for the report shown after all objects
            // are processed.
            var errors = new Dictionary<string, string>();
            var progress = SystemInstances.Engine.StartLengthyOperation();
            try
            {
                progress.NextTask( "Updating Visus", visus.Length, "Visualizations" );
                foreach ( var visu in visus )
                {
                    progress.TaskProgress( visu.Name );
                    IMetaObject visuObj = null;
                    try
                    {
                        // Removing the existing language model comes before Update, so the entries
                        // are updated with the old model gone.
                        visuObj = SystemInstances.ObjectMgr.GetObjectToModify( visu.ProjectHandle, visu.ObjectGuid );
                        LanguageModelUtils.RemoveLanguageModelOfObject( visuObj.ProjectHandle, visuObj.ObjectGuid );
                        // The cast throws for an object that is not a VisualObject; that failure
                        // is recorded like any other.
                        var visualization = (VisualObject)visuObj.Object;
                        if ( visualization.LanguageModelEntries != null )
                        {
                            visualization.LanguageModelEntries.Update();
                        }
                    }
                    catch ( Exception ex )
                    {
                        // Keys are full object names; Dictionary.Add throws on a repeated key, and
                        // that exception would leave the loop after the finally below runs.
                        errors.Add( SystemInstances.ObjectMgr.GetFullName( visu.ProjectHandle, visu.ObjectGuid ), ex.Message );
                    }
                    finally
                    {
                        // Runs whether or not the update failed, so each object opened for
                        // modification is returned.
                        if ( visuObj != null )
                            SystemInstances.ObjectMgr.SetObject( visuObj, true, null );
                    }
                }
            }
            finally
            {
                progress.Finish();
            }

            if ( errors.Count > 0 )
            {
                var sb = new StringBuilder();
                sb.AppendLine( "The following errors occured:" );
                sb.Append( Environment.NewLine );
                var i = 0;
                foreach ( var e in errors )
                {
                    string error = e.Value;
                    // A 200-character message keeps its first 120 characters plus <...>; CRLF
                    // pairs are replaced by spaces afterwards, while lone line feeds are kept.
                    if ( error.Length > 120 )
                        error = error.Substring( 0, 120 ) + " <...>";
                    error = error.Replace( "\r\n", " " );
                    sb.AppendLine( string.Format( "• {0}:{1}\t{2}", e.Key, Environment.NewLine, error ) );
                    i++;
                    // The check follows the tenth entry, so with exactly ten errors all are listed
                    // and <...> is still appended.
                    if ( i == 10 )
                    {
                        sb.Append( "<...>" );
                        sb.Append( Environment.NewLine );
                        break;
                    }
                }
                sb.Append( Environment.NewLine );
                SystemInstances.MessageService.Error( sb.ToString(), "VisualObject_UpdateLMGuids_Error" );
            }
        }

        /// <summary>
        /// Same selection as in DumpAllVisualizations: a stub per object, kept when its type is
        /// VisualObject or derived from it; requires a primary project.
        /// </summary>
        private IMetaObjectStub[] GetAllVisualizationStubs()
        {
            var projHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;

            var allObjects = SystemInstances.ObjectMgr.GetAllObjects( projHandle );

            var visus = new List<IMetaObjectStub>();
            foreach ( var objGuid in allObjects )
            {
                var current = SystemInstances.ObjectMgr.GetMetaObjectStub( projHandle, objGuid );
                if ( typeof( VisualObject ).IsAssignableFrom( current.ObjectType ) )
                {
                    visus.Add( current );
                }
            }
            return visus.ToArray();
        }
    }
}
