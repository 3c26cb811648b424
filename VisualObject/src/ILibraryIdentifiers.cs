namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The names under which the generated code reaches the POUs of the visualisation library.</summary>
    public interface ILibraryIdentifiers
    {
        /// <summary>The program that the visualisation task calls.</summary>
        string Visu_Prg { get; }

        string VisuStructPoint { get; }

        string VisuStructClientData { get; }

        string VisuStructFont { get; }

        string VisuEnumCursor { get; }

        string VisuStructSimpleRectangle { get; }

        string VisuFbCommandBuffer { get; }

        string Visu_StructElementInfo { get; }

        string VisuStructEvent { get; }

        string Visu_DialogResult { get; }

        string Visu_TypeString { get; }

        string Visu_Vf_SetFullRepaint { get; }

        string Visu_Resources { get; }

        string Visu_HandleOnlineChangeForClients { get; }

        string Visu_FctResourcesExitHelp { get; }

        string Visu_FctInvalidateAll { get; }

        string Visu_FctHandleVisuBackground { get; }

        string Visu_FctGetMaximalElementsInList { get; }

        string Visu_FctForwardElementInfoCall { get; }

        string Visu_FctDeriveMaximalElementCountInAllVisus { get; }

        string Visu_FctCallFrameSetPathElementInfo { get; }

        string Visu_FctAssignElemNumbers { get; }

        /// <summary>Builds a mouse event on an element (a hotkey's mouse action).</summary>
        string Visu_FctBuildMouseEventOnElem { get; }

        /// <summary>Registers an instance of a visualisation with the visualisation manager.</summary>
        string Visu_FctRegisterVisualization { get; }

        string Visu_FctActivateDataServerVar { get; }

        string Visu_EnumPaintFlags { get; }

        string Visu_Dbf_NoBgColor { get; }

        string Visu_Dbf_Fixed { get; }

        string StandardLen { get; }

        string StandardConcat { get; }

        string Null { get; }

        string DynamicTextTranslatorInstRef { get; }

        string AddtionalClientDataManagerInst { get; }

        /// <summary>The variables by whose definition the code tells the version of the library.</summary>
        ILibraryVersionVariables VersionIdentifiers { get; }

        /// <summary>The request and result constants of an element's ElementInfo call.</summary>
        ILibraryElementInfoIdentifiers ElementInfoIdentifiers { get; }

        /// <summary>The interfaces of the library.</summary>
        LibraryInterfaceIdentifiers Interfaces { get; }
    }
}
