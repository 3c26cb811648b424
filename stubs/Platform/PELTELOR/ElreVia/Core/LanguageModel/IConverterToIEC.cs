// Stand-in for the IDE platform: writes .NET values as IEC literals.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IConverterToIEC : ILanguageModelConverter
    {
        /// <summary>The text as an IEC STRING literal in single quotes.</summary>
        string GetSingleByteString(string stValue);

        string GetBoolean(bool bValue);

        string GetReal(double dValue, TypeClass typeClass);

        string GetLiteralText(object value, TypeClass typeClass);

        /// <summary>The integer as a decimal literal of the type class.</summary>
        string GetInteger(object value, TypeClass typeClass);
    }
}
