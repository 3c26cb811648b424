/*
 * Model contract for editing GenSettings. Initialize supplies the settings and the lists offer the
 * template and visu names that can be chosen. The View methods push a new value, and the Changed
 * events report one.
 */
using System.Collections.Generic;

using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Composer;
using System.Collections;
using System.Drawing;

namespace ApplicationComposerDeviceDiagnosis
{
    /// <summary>
    /// Generic handler whose event data wraps a single value of type T. It is used here for string,
    /// Size and int changes.
    /// </summary>
    public delegate void EventHandlerTT<T>(object sender, EventArgsT<T> e);

    internal interface IGenSettingsModel
    {
        void Initialize(GenSettings settings);
        IList<string> PossibleTemps { get; }
        IList<string> PossibleDDGVisus { get; }
        IGeneratorSettings GeneratorSettings { get; }

        void ViewDDGVisu(string visuName);
        void ViewPLCTemp(string visuName);
        void ViewBusTemp(string visuName);
        void ViewStackTemp(string visuName);
        void ViewParentDevTemp(string visuName);
        void ViewChildDevTemp(string visuName);
        void ViewDetailsTemp(string visuName);
        /// <summary>
        /// Size can be given whole or by width and height alone. VisuSizeChanged is the only event
        /// that carries a Size.
        /// </summary>
        void ViewVisuSize(Size siz);
        void ViewVisuWidth(int width);
        void ViewVisuHeight(int height);
        void ViewVisuSpacing(int space);

        event EventHandlerTT<string> DDGVisuChanged;
        event EventHandlerTT<string> PLCTempChanged;
        event EventHandlerTT<string> BusTempChanged;
        event EventHandlerTT<string> StackTempChanged;
        event EventHandlerTT<string> ParentDevTempChanged;
        event EventHandlerTT<string> ChildDevTempChanged;
        event EventHandlerTT<string> DetailsTempChanged;
        event EventHandlerTT<Size> VisuSizeChanged;
        event EventHandlerTT<int> VisuSpacingChanged;
    }
}
