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
    }
}
