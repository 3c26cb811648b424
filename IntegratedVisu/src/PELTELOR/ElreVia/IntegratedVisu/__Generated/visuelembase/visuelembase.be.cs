/*
 * Caches the last applied location, extent, header font and index range, and reports whether new
 * values differ. Each TrySet method compares the incoming values with the cached ones through its
 * matching equality method. When they differ, or when that part's flag is still false, it copies
 * them in, sets the flag and returns true; otherwise it returns false. Clear drops all four flags
 * without touching the cached values, so the next call of each TrySet method reports a change.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ChangeTracker {
        #region Auto initialize
        public ChangeTracker(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.Location = new ElementLook(GlobalContext);
            this.Colors = new FilledColorScheme(GlobalContext);
            this.Header = new FontSettings(GlobalContext);
            this.Key = new IndexRange(GlobalContext);
            this.IsLocationSet = false;
            this.IsExtentSet = false;
            this.IsHeaderSet = false;
            this.IsKeySet = false;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            ChangeTracker new_structure = new ChangeTracker(GlobalContext);
            new_structure.__MOVE(this, GlobalContext);
            return new_structure;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ChangeTracker other = (ChangeTracker)obj;
            // Each nested object is deep-copied, so TrySet calls on the copy never alter the
            // source; a null nested object in other throws NullReferenceException.
            Location = (ElementLook)other.Location.__getDeepCopy(GlobalContext);
            Colors = (FilledColorScheme)other.Colors.__getDeepCopy(GlobalContext);
            Header = (FontSettings)other.Header.__getDeepCopy(GlobalContext);
            Key = (IndexRange)other.Key.__getDeepCopy(GlobalContext);
            IsLocationSet = other.IsLocationSet;
            IsExtentSet = other.IsExtentSet;
            IsHeaderSet = other.IsHeaderSet;
            IsKeySet = other.IsKeySet;
        }

        /// <summary>
        /// Rebuilds all four nested objects and clears the flags; retain and copy are not read, and
        /// the result is always false.
        /// </summary>
        public virtual bool Reset(bool retain, bool copy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
        #endregion

        /// <summary>
        /// Location is split between two checks: TrySetLocation writes ValueA, while TrySetBounds
        /// writes ValueB and Version.
        /// </summary>
        public ElementLook Location;
        public FilledColorScheme Colors;
        public FontSettings Header;
        public IndexRange Key;
        /// <summary>
        /// Each flag guards one TrySet method; while it is false, that method stores the values and
        /// returns true even when they already match.
        /// </summary>
        public bool IsLocationSet;
        public bool IsExtentSet;
        public bool IsHeaderSet;
        public bool IsKeySet;

        /// <summary>
        /// Example: after TrySetKey(2, 5) returns true, a second TrySetKey(2, 5) returns false and
        /// TrySetKey(2, 6) returns true.
        /// </summary>
        public virtual bool TrySetKey(short start, short end, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            bool ret = false;
            if ((!KeyEquals(start, end, GlobalContext)) || (!IsKeySet))
            {
                Key.Start = start;
                Key.End = end;
                IsKeySet = true;
                ret = true;
            }
            return ret;
        }

        public virtual bool TrySetBounds(ElementLook look, FilledColorScheme scheme, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            bool ret = false;
            if ((!BoundsEqual(look, scheme, GlobalContext)) || (!IsExtentSet))
            {
                // Masking with 4294967295 keeps only the low 32 bits of each stored value.
                Colors.PrimaryColor = (long)(scheme.PrimaryColor & 4294967295);
                Location.ValueB = (long)(look.ValueB & 4294967295);
                Location.Version = look.Version;
                IsExtentSet = true;
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Compares exactly the three fields TrySetBounds writes; SecondaryColor and ValueA belong
        /// to the location check.
        /// </summary>
        public virtual bool BoundsEqual(ElementLook look, FilledColorScheme scheme, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            bool ret = false;
            if (Colors.PrimaryColor != scheme.PrimaryColor || Location.ValueB != look.ValueB || Location.Version != look.Version)
            {
                ret = false;
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Always returns false; Location, Colors, Header and Key keep their last values.
        /// </summary>
        public virtual bool Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            bool ret = false;
            IsLocationSet = false;
            IsExtentSet = false;
            IsHeaderSet = false;
            IsKeySet = false;
            return ret;
        }

        /// <summary>
        /// Pairs Location.ValueA with Colors.SecondaryColor, the two fields TrySetLocation stores.
        /// </summary>
        public virtual bool IsSameLocation(ElementLook look, FilledColorScheme scheme, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            bool ret = false;
            if (Colors.SecondaryColor != scheme.SecondaryColor || Location.ValueA != look.ValueA)
            {
                ret = false;
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Has an empty body; a subclass can override it.
        /// </summary>
        public virtual void OnRefresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual bool TrySetLocation(ElementLook look, FilledColorScheme scheme, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            bool ret = false;
            if ((!IsSameLocation(look, scheme, GlobalContext)) || (!IsLocationSet))
            {
                Location.ValueA = (long)(look.ValueA & 4294967295);
                Colors.SecondaryColor = (long)(scheme.SecondaryColor & 4294967295);
                IsLocationSet = true;
                ret = true;
            }
            return ret;
        }

        public virtual bool KeyEquals(short start, short end, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {

            bool ret = false;
            if (Key.Start != start || Key.End != end)
            {
                ret = false;
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// The comparison is delegated to globals.Visuelembase.gml with the cached Header and the
        /// incoming font; the update runs when it returns false or when no header has been stored
        /// yet.
        /// </summary>
        public virtual bool TrySetHeader(FontSettings font, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            bool ret = false;
            if ((!globals.Visuelembase.gml(Header, font, GlobalContext)) || (!IsHeaderSet))
            {
                Header.Color = (long)(font.Color & 4294967295);
                Header.Style = (long)(font.Style & 4294967295);
                Header.Height = font.Height;
                // FaceName is copied into the existing Header.FaceName object through its __MOVE,
                // so the reference held by Header stays the same.
                Header.FaceName.__MOVE(font.FaceName);
                IsHeaderSet = true;
                ret = true;
            }
            return ret;
        }
    }
}
