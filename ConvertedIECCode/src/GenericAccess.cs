namespace PELTELOR.ElreVia.ConvertedIECCode
{
    /// <summary>A converted structure whose fields can be set by their IEC names.</summary>
    public interface IGenericSetterProvider
    {
        void SetValueGeneric(string key, object value);
    }

    /// <summary>A converted structure whose fields can be read by their IEC names.</summary>
    public interface IGenericGetterProvider
    {
        object GetValueGeneric(string key);
    }

    /// <summary>A converted block whose variables the host reads and writes by name.</summary>
    public interface IVariableOwner
    {
        double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext);
        void WriteValueAsDouble(string stVariable, double value, IGlobalContext GlobalContext);
    }

    /// <summary>A converted block that uses a variable of the host.</summary>
    public interface IVariableUser
    {
    }

    /// <summary>A converted block whose variables the host can reset.</summary>
    public interface IVariableResetter
    {
    }

    /// <summary>A converted instance that can copy itself with all its members.</summary>
    public interface IDeeplyCloneable
    {
    }
}
