// Stand-in for the IDE platform: the base of the objects that can be copied; a copy is made
// field by field and then told so through AfterClone; an archive (XmlArchiveWriter) stores it by its fields.
namespace PELTELOR.ElreVia.Core.Objects
{
    public abstract class GenericObject : System.ICloneable, IGenericObject, IArchivable
    {
        /// <summary>The text of the object that a search finds (null: the object holds none).</summary>
        public virtual string GetContentString(ref long nPosition, ref int nLength, bool bWord) => null;

        public virtual object Clone()
        {
            GenericObject copy = (GenericObject)MemberwiseClone();
            copy.AfterClone();
            return copy;
        }

        public virtual void AfterClone()
        {
        }

        public object GetSerializableValue(string stValueName) => FindSerializedField(stValueName)?.GetValue(this);

        public void SetSerializableValue(string stValueName, object value) => FindSerializedField(stValueName)?.SetValue(this, value);

        /// <summary>The field of this object or its bases that the archives store under the name, else null.</summary>
        private System.Reflection.FieldInfo FindSerializedField(string stValueName)
        {
            for (System.Type type = GetType(); type != null; type = type.BaseType)
            {
                foreach (System.Reflection.FieldInfo field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    foreach (DefaultSerializationAttribute attribute in field.GetCustomAttributes(typeof(DefaultSerializationAttribute), false))
                    {
                        if (attribute.Name == stValueName)
                        {
                            return field;
                        }
                    }
                }
            }
            return null;
        }
    }
}
