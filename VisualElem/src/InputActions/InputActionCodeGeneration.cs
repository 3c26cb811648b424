using System;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>What an input action is told when it writes its ST code into the visualisation's inputs block.</summary>
    public interface IInputActionCodeGenerationData
    {
        int ProjectHandle { get; }

        /// <summary>The visualisation whose code is generated.</summary>
        Guid ObjectGuid { get; }

        /// <summary>The source position of the action (its element, event and number).</summary>
        long PositionBase { get; }

        /// <summary>The element whose event runs the action (null for an action that needs none).</summary>
        IVisualElem Element { get; }

        /// <summary>The action's variables in the method of its event, named by the generator.</summary>
        IVariableToDeclare[] MethodVariables { get; }

        /// <summary>The variables of the inputs block that the generator names.</summary>
        IInputSpecialVariables SpecialVariables { get; }

        /// <summary>The element of the visualisation with that identification, or null.</summary>
        IVisualElem FindElement(Guid gdElement);
    }

    /// <summary>The names of the inputs block's variables that an action's code may use.</summary>
    public interface IInputSpecialVariables
    {
        string ElementNumberVariable { get; }

        string OwningElementVariable { get; }

        string ParentVisuVariable { get; }

        string ClientDataVariable { get; }

        string MousePositionVariable { get; }
    }

    /// <summary>Variables that an action needs declared; the generator gives their names (Count of them) or packs them in an array.</summary>
    public interface IVariableToDeclare
    {
        int Count { get; }

        string Type { get; }

        /// <summary>One initial value for each variable (empty for none), or null: then the variables may be packed into an array.</summary>
        string[] InitialValues { get; }

        string[] VariableNames { get; set; }

        IArrayDeclaration ArrayDeclaration { get; set; }
    }

    /// <summary>Variables to declare, named by the generator.</summary>
    public class VariableToDeclare : IVariableToDeclare
    {
        public VariableToDeclare(string stType, int nCount, string[] initialValues)
        {
            Type = stType;
            Count = nCount;
            InitialValues = initialValues;
        }

        public int Count { get; }

        public string Type { get; }

        public string[] InitialValues { get; }

        public string[] VariableNames { get; set; }

        public IArrayDeclaration ArrayDeclaration { get; set; }
    }

    /// <summary>An array that holds generated variables of one type.</summary>
    public interface IArrayDeclaration
    {
        string VariableName { get; }

        string BaseType { get; }

        int LowerBound { get; }

        int UpperBound { get; }
    }

    /// <summary>An action that tells whether its code needs the element it is configured on.</summary>
    public interface IInputAction2 : IInputAction
    {
        bool RequiresElementInstance { get; }

        string LocalizedName { get; }
    }

    /// <summary>An action of the old declaration interface (no longer supported by the generator).</summary>
    public interface IInputActionHasDeclaration : IInputAction
    {
    }

    /// <summary>An action that needs variables in the method of its event.</summary>
    public interface IInputActionHasDeclaration2 : IInputActionHasDeclaration
    {
        IVariableToDeclare[] GetVariablesToDeclare(IVisualElem elem);
    }

    /// <summary>An action whose variables depend on the visualisation that holds it.</summary>
    public interface IInputActionHasDeclaration3 : IInputActionHasDeclaration2
    {
        IVariableToDeclare[] GetVariablesToDeclare(int nProjectHandle, Guid gdOwningObject, IVisualElem elem);
    }

    /// <summary>An action that needs inputs of the inputs block itself.</summary>
    public interface IInputActionHasDeclaration4 : IInputAction
    {
        IVariableToDeclare[] GetFbVariablesToDeclare(int nProjectHandle, Guid gdOwningObject, IVisualElem elem);
    }

    /// <summary>An action with code that runs once in the inputs block's Initialize, whatever number of such actions there is.</summary>
    public interface IInputActionHasCodeOncePerVisualization : IInputAction
    {
        string GenerateSTCodeOncePerVisu();
    }
}
