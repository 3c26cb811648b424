/*
 * Defines two records, ControlState and ControlStyle, that share one lifecycle. The context-taking
 * constructor calls Arm, and Arm calls __init, which resets every field to zero, false or null.
 * __getDeepCopy builds a fresh instance and fills it through __MOVE. ControlState owns two
 * ControlStyle records and a short array, and __MOVE duplicates all three, so a copy shares no
 * mutable object with its source.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode ;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

#pragma warning disable 219

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// Position, Size and Values are deep-copied by __MOVE.
    /// </summary>
    public class ControlState 
    {
        /// <summary>
        /// __init always allocates Position and Size, so both are non-null after construction.
        /// __MOVE replaces them with copies rather than sharing the source's objects.
        /// </summary>
        public ControlStyle Position;
        public ControlStyle Size;
        public long Timestamp;
        public bool IsVisible;
        public bool IsEnabled;
        public short OffsetX;
        public short OffsetY;
        public bool IsFocused;
        public bool IsPressed;
        public int Flags;
        public int Counter;
        public int Index;
        /// <summary>
        /// Values is null after __init, and __MOVE carries a null source over as null.
        /// </summary>
        public short[] Values;
        public short Scale;
        public short Rotation;
        public short Opacity;
        public bool IsDirty;
        public long LastUpdate;

        /// <summary>
        /// Fields are set through the virtual Arm and __init calls, so overrides in a subclass run
        /// from this base constructor before the subclass constructor body.
        /// </summary>
        public ControlState(IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when the context is not a __GlobalContext,
            // before any field is assigned.
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext; //must be executed first
            
            Arm(false,false,GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext; //must be executed first
            Position = new ControlStyle(GlobalContext);
            Size = new ControlStyle(GlobalContext);
            Timestamp = 0;
            IsVisible = false;
            IsEnabled = false;
            OffsetX = 0;
            OffsetY = 0;
            IsFocused = false;
            IsPressed = false;
            Flags = 0;
            Counter = 0;
            Index = 0;
            Values = null;
            Scale = 0;
            Rotation = 0;
            Opacity = 0;
            IsDirty = false;
            LastUpdate = 0;
        }


        /// <summary>
        /// The constructor first runs __init and allocates two ControlStyle objects, which __MOVE
        /// then discards. The returned object changes independently of this one.
        /// </summary>
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext; //must be executed first
            ControlState ___result = new ControlState(GlobalContext);
            ___result.__MOVE(this, GlobalContext);
            return ___result;
        }
        
        /// <summary>
        /// obj must be a ControlState whose Position and Size are non-null. Otherwise the cast or
        /// the __getDeepCopy calls throw partway through, leaving earlier fields unchanged.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            ControlState __obj = (ControlState) obj;
            Position = (ControlStyle)__obj.Position.__getDeepCopy(GlobalContext);
            Size = (ControlStyle)__obj.Size.__getDeepCopy(GlobalContext);
            Timestamp = __obj.Timestamp;
            IsVisible = __obj.IsVisible;
            IsEnabled = __obj.IsEnabled;
            OffsetX = __obj.OffsetX;
            OffsetY = __obj.OffsetY;
            IsFocused = __obj.IsFocused;
            IsPressed = __obj.IsPressed;
            Flags = __obj.Flags;
            Counter = __obj.Counter;
            Index = __obj.Index;
            // The array elements are copied into a new array, so a write through either record's
            // Values is not seen by the other.
            Values = __obj.Values == null ? null : (short[])__obj.Values.Clone();
            Scale = __obj.Scale;
            Rotation = __obj.Rotation;
            Opacity = __obj.Opacity;
            IsDirty = __obj.IsDirty;
            LastUpdate = __obj.LastUpdate;
        }

        /// <summary>
        /// The initialize and force arguments are not read, and the result is always false. Each
        /// call fully resets the record through __init.
        /// </summary>
        public virtual bool Arm(bool initialize, bool force, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }

    public class ControlStyle 
    {
        public short Left;
        public short Top;
        public short Width;
        public bool IsBold;
        public bool IsItalic;
        public long Color;
        public float Weight;

        public ControlStyle(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext; //must be executed first
            
            Arm(false,false,GlobalContext);
        }

        /// <summary>
        /// This constructor leaves fields at their CLR defaults, which equal __init's values.
        /// __getDeepCopy uses it because __MOVE overwrites every field.
        /// </summary>
        public ControlStyle()
        {
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext; //must be executed first
            Left = 0;
            Top = 0;
            Width = 0;
            IsBold = false;
            IsItalic = false;
            Color = 0;
            Weight = 0F;
        }


        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext; //must be executed first
            ControlStyle ___result = new ControlStyle();
            ___result.__MOVE(this, GlobalContext);
            return ___result;
        }
        
        /// <summary>
        /// Every field is a value type, so this field-by-field copy already makes the two records
        /// independent.
        /// </summary>
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            ControlStyle __obj = (ControlStyle) obj;
            Left = __obj.Left;
            Top = __obj.Top;
            Width = __obj.Width;
            IsBold = __obj.IsBold;
            IsItalic = __obj.IsItalic;
            Color = __obj.Color;
            Weight = __obj.Weight;
        }

        /// <summary>
        /// As in ControlState, the arguments are ignored, every field is reset, and false is
        /// returned.
        /// </summary>
        public virtual bool Arm(bool initialize, bool force, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }

    }



}
