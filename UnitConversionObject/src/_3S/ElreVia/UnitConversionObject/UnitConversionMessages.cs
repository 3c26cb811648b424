/*
 * Message support for unit conversion. A message category supplies an icon and display text. A
 * message type wraps MessageStorageMessage and exposes its stored values through IMessage. The
 * text-only constructor attaches the message to the engine's primary project when one exists.
 */
using System;
using System.Resources;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    [TypeGuid("{C742F80E-C663-4CF2-936B-978666811DD7}")]
    public class UnitConversionMessageCategory : IMessageCategory
    {
        /// <summary>
        /// One shared category instance, so messages can all refer to the same category object.
        /// </summary>
        public static readonly IMessageCategory Singleton = new UnitConversionMessageCategory();

        #region IMessageCategory Members

        public System.Drawing.Icon Icon
        {
            // The icon is fetched from the resource manager on every access, not cached.
            get { return Core.SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.UnitConversionObject.Resources.UnitConversion_Editor.ico"); }
        }

        public string Text
        {
            get { return Strings.UnitConversion; }
        }

        #endregion
    }

    /// <summary>
    /// Eigene ElreVia-Message um bessere Logs und sonstige Ausgaben zu erhalten.
    /// </summary>
    class UnitConversionMessage : MessageStorageMessage, IMessage
    {
        /// <summary>
        /// Returns -1 when the engine, its project collection or the primary project is missing, so
        /// creating a message never dereferences null here.
        /// </summary>
        private static int ProjectHandleIntern
        {
            get
            {
                if (Core.SystemInstances.Engine != null && Core.SystemInstances.Engine.Projects != null && Core.SystemInstances.Engine.Projects.PrimaryProject != null)
                    return Core.SystemInstances.Engine.Projects.PrimaryProject.Handle;
                return -1;
            }
        }
        
        /// <summary>
        /// Text-only message: Severity.Text, no object GUID, and position, offset and length all 0.
        /// </summary>
        public UnitConversionMessage(string stText) 
            : base(ProjectHandleIntern, Guid.Empty, stText, (int)Severity.Text, 0, 0, 0)
        {
        }

        /// <summary>
        /// The caller fixes project, object and position. The offset and length are always 0.
        /// </summary>
        public UnitConversionMessage(string stText, Severity sev, Guid objGuid, int nProjectHandle, long lPosition)
            : base(nProjectHandle, objGuid, stText, (int)sev, 0, lPosition, 0)
        { 
        }

        #region IMessage Members
        /// <summary>
        /// Each explicit IMessage member returns the inherited value of the same name.
        /// </summary>
        int IMessage.ProjectHandle
        {
            get { return ProjectHandle; }
        }
        Guid IMessage.ObjectGuid
        {
            get { return ObjectGuid; }
        }
        long IMessage.Position
        {
            get { return Position; }
        }
        short IMessage.PositionOffset
        {
            get { return PositionOffset; }
        }
        short IMessage.Length
        {
            get { return Length; }
        }
        string IMessage.Text
        {
            get { return Text; }
        }

        /// <summary>
        /// The base stores severity as an int, so it is cast back to the enum here.
        /// </summary>
        public Severity Severity
        {
            get { return (Severity)SeverityInt; }
        }
        #endregion
    }
}
