namespace PELTELOR.ElreVia.VisualEditor.AlarmTable
{
    /// <summary>The actions on an alarm table that the wizard adds buttons for.</summary>
    public enum AlarmTableAction
    {
        AcknowledgeSelected,
        AcknowledgeAllVisible,
        History,
        FreezeScrollingPosition
    }

    /// <summary>What the wizard's dialog tells its controller.</summary>
    public interface IAlarmTableWizardViewListener
    {
        void Initialize(string stAckSelectedVariable, string stAckAllVisibleVariable, string stHistoryVariable, string stFreezeScrolingPosVariable);

        void Ok(out string stVisuElementTypeName, out string stAckSelectedVariable, out string stAckAllVisibleVariable, out string stHistoryVariable, out string stFreezeScrolingPosVariable);

        void VisualElementChanged(VisualElementDescription visualElement);
    }

    /// <summary>What the wizard's controller tells its dialog.</summary>
    public interface IAlarmTableWizardModelListener
    {
        void SetVisualElements(VisualElementDescription[] visualElements);

        void SelectVisualElement(VisualElementDescription visualElement);

        void SetTableModel(AlarmTableWizardTreeTableModel tableModel);

        void SetOkEnabled(bool bEnabled);
    }
}
