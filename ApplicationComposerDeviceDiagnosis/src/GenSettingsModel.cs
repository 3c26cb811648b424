/*
 * Sorts the primary project's visualizations into diagnosis screens and templates, then stores
 * view edits in a GenSettings object and echoes each stored value through a matching event. The
 * constructor fills the two option lists using Checker.CheckDDGVisu and
 * Checker.CheckVisuTempObject. Initialize attaches the settings and replays every value to
 * listeners. After that, each View method updates one setting and raises its event, except the
 * separate width and height setters.
 */
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualObject;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ApplicationComposerDeviceDiagnosis
{
    /// <summary>
    /// Holds the generator settings being edited and raises one change event per setting, so views
    /// stay in sync with what the model stores.
    /// </summary>
    internal class GenSettingsModel : IGenSettingsModel
    {
        /// <summary>
        /// Null until Initialize runs; GeneratorSettings hands out this same reference.
        /// </summary>
        GenSettings m_Settings;

        /// <summary>
        /// Names of visualizations that have the ddi interface variable but are missing the
        /// diagnosis screen elements.
        /// </summary>
        IList<String> m_PossibleTemps;

        /// <summary>
        /// Names of visualizations whose element list holds both the line and box elements required
        /// by Checker.CheckDDGVisu.
        /// </summary>
        IList<String> m_PossibleDDGVisus;

        public GenSettingsModel()
        {
            // The lists are created before the project check, so with no primary project both stay
            // empty rather than null.
            m_PossibleTemps = new List<String>();
            m_PossibleDDGVisus = new List<String>();
            // Stays -1 when no primary project is open, which skips the search below.
            int nProj = -1;
            if (SystemInstances.Engine.Projects.PrimaryProject != null)
                nProj = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            if (nProj > -1)
            {
                // A visualization that passes the diagnosis screen check is offered only as a
                // screen and never also as a template, because of the else branch.
                foreach (Tuple<string, IVisualObject> t in VH.GetAvailableVisualizations(new DDGArgs(nProj, Guid.Empty), nProj, Guid.Empty))
                {
                    // For example, a visualization with both elements and a ddi variable lands
                    // only in the screen list. One with ddi but no box element becomes a template.
                    // One with neither is listed nowhere. The template check gets an empty name
                    // because only its empty result matters here.
                    if (Checker.CheckDDGVisu(t.Item2) == string.Empty)
                        m_PossibleDDGVisus.Add(t.Item1);
                    else if(Checker.CheckVisuTempObject("", t.Item2) == string.Empty) 
                        m_PossibleTemps.Add(t.Item1);
                }
            }
        }
        /// <summary>
        /// Must be called before any View method or GeneratorSettings use, since m_Settings is only
        /// assigned here.
        /// </summary>
        public void Initialize(GenSettings settings)
        {
            m_Settings = settings;
            // Every event is raised once with the loaded value so listeners attached before
            // initialization show the stored settings.
            if (DDGVisuChanged != null)
                DDGVisuChanged(this, new EventArgsT<string>(m_Settings.DDGVisuTemp));
			if (PLCTempChanged != null)
				PLCTempChanged(this, new EventArgsT<string>(m_Settings.PLCTemp));
			if (BusTempChanged != null)
				BusTempChanged(this, new EventArgsT<string>(m_Settings.BusTemp));
			if (StackTempChanged != null)
				StackTempChanged(this, new EventArgsT<string>(m_Settings.StackTemp));
			if (ParentDevTempChanged != null)
				ParentDevTempChanged(this, new EventArgsT<string>(m_Settings.ParentDeviceTemp));
			if (ChildDevTempChanged != null)
				ChildDevTempChanged(this, new EventArgsT<string>(m_Settings.ChildDeviceTemp));
			if (DetailsTempChanged != null)
				DetailsTempChanged(this, new EventArgsT<string>(m_Settings.DetailsTemp));
			if (VisuSizeChanged != null)
				VisuSizeChanged(this, new EventArgsT<System.Drawing.Size>(new System.Drawing.Size(m_Settings.WidthVisu, m_Settings.HeightVisu)));
			if (VisuSpacingChanged != null)
				VisuSpacingChanged(this, new EventArgsT<int>(m_Settings.Spacing));
        }

        public IList<string> PossibleTemps
        {
            // The list filled by the constructor; it is not rebuilt if the project's
            // visualizations change later.
            get { return m_PossibleTemps; }
        }

        public IList<string> PossibleDDGVisus
        {
            get { return m_PossibleDDGVisus; }
        }

        public IGeneratorSettings GeneratorSettings
        {
            // Returns null if read before Initialize.
            get { return m_Settings; }
        }

        public void ViewDDGVisu(string visuName)
        {
            // The name is stored without checking it against PossibleDDGVisus, so any string is
            // accepted.
            m_Settings.DDGVisuTemp = visuName;
            if (DDGVisuChanged != null)
                DDGVisuChanged(this, new EventArgsT<string>(m_Settings.DDGVisuTemp));
        }

        public void ViewPLCTemp(string visuName)
        {
            m_Settings.PLCTemp = visuName;
            if (PLCTempChanged != null)
                PLCTempChanged(this, new EventArgsT<string>(m_Settings.PLCTemp));
        }

        public void ViewBusTemp(string visuName)
        {
            m_Settings.BusTemp = visuName;
            if (BusTempChanged != null)
                BusTempChanged(this, new EventArgsT<string>(m_Settings.BusTemp));
        }

        public void ViewStackTemp(string visuName)
        {
            m_Settings.StackTemp = visuName;
            if (StackTempChanged != null)
                StackTempChanged(this, new EventArgsT<string>(m_Settings.StackTemp));
        }

        public void ViewParentDevTemp(string visuName)
        {
            m_Settings.ParentDeviceTemp = visuName;
            if (ParentDevTempChanged != null)
                ParentDevTempChanged(this, new EventArgsT<string>(m_Settings.ParentDeviceTemp));
        }

        public void ViewChildDevTemp(string visuName)
        {
            m_Settings.ChildDeviceTemp = visuName;
            if (ChildDevTempChanged != null)
                ChildDevTempChanged(this, new EventArgsT<string>(m_Settings.ChildDeviceTemp));
        }

        public void ViewDetailsTemp(string visuName)
        {
            m_Settings.DetailsTemp = visuName;
            if (DetailsTempChanged != null)
                DetailsTempChanged(this, new EventArgsT<string>(m_Settings.DetailsTemp));
        }

        public void ViewVisuSize(System.Drawing.Size siz)
        {
            // For example, a 1024 by 768 size stores width 1024 and height 768, then raises one
            // event with that size.
            m_Settings.WidthVisu = siz.Width;
            m_Settings.HeightVisu = siz.Height;
            if (VisuSizeChanged != null)
                VisuSizeChanged(this, new EventArgsT<System.Drawing.Size>(siz));
        }

        public void ViewVisuSpacing(int space)
        {
            m_Settings.Spacing = space;
            // Listeners receive the spacing as stored, for example 10 after ViewVisuSpacing(10).
            if (VisuSpacingChanged != null)
                VisuSpacingChanged(this, new EventArgsT<int>(m_Settings.Spacing));
        }

        /// <summary>
        /// Unlike ViewVisuSize, this and ViewVisuHeight change the stored size without raising
        /// VisuSizeChanged.
        /// </summary>
        public void ViewVisuWidth(int width)
        {
            m_Settings.WidthVisu = width;
        }

        public void ViewVisuHeight(int height)
        {
            // Only the height changes; the stored width is left as it was.
            m_Settings.HeightVisu = height;
        }

        /// <summary>
        /// Raised by Initialize and ViewDDGVisu, each time with the stored screen name.
        /// </summary>
        public event EventHandlerTT<string> DDGVisuChanged;

        public event EventHandlerTT<string> PLCTempChanged;

        public event EventHandlerTT<string> BusTempChanged;

        public event EventHandlerTT<string> StackTempChanged;

        public event EventHandlerTT<string> ParentDevTempChanged;

        public event EventHandlerTT<string> ChildDevTempChanged;

        /// <summary>
        /// Raised by Initialize and ViewDetailsTemp, even though CheckVisuTemplates never checks
        /// the details template.
        /// </summary>
        public event EventHandlerTT<string> DetailsTempChanged;

        /// <summary>
        /// Width and height travel together as one Size, so a listener can't tell which of the two
        /// changed.
        /// </summary>
        public event EventHandlerTT<System.Drawing.Size> VisuSizeChanged;

        public event EventHandlerTT<int> VisuSpacingChanged;
    }
}
