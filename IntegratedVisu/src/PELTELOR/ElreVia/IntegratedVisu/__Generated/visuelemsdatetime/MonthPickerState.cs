/*
 * Keeps a month picker's state: a selection index and time, a year/month/day triple, twelve Sto
 * entries, a hovered month, two arrow-press flags, fifteen cell positions, and status flags with a
 * change time. Through IVariableOwner, only the two arrow flags can be read and written by string
 * key; every other key, and every double or string access, falls through to a default or does
 * nothing. The constructor runs InitInstance and then __init, and __getDeepCopy relies on this so
 * that __MOVE has existing arrays to fill.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    public class MonthPickerState : PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner
    {
        public short SelectedIndex;
        public long SelectionTime;
        public short Year;
        public short Month;
        public short Day;
        public long LastUpdate;
        public Sto[] Months;
        public sbyte HoveredMonth;
        public bool RightArrowPressed;
        public bool LeftArrowPressed;
        public short[] CellPositions;
        public bool Initialized;
        public bool Invalidated;
        public bool Changed;
        public long ChangeTime;

        public MonthPickerState(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            InitInstance(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            // SelectedIndex and HoveredMonth start at -1, while every other numeric field starts
            // at 0.
            SelectedIndex = -1;
            SelectionTime = 0L;
            Year = 0;
            Month = 0;
            Day = 0;
            LastUpdate = 0L;
            MonthPickerState owner;
            int index;
            int[] dimensions;
            dimensions = new int[1];
            dimensions[0] = 12;
            owner = this;
            // Months gets twelve slots from __CREATE_50, and the loop puts a separate new Sto in
            // each, so no two months share an object.
            owner.Months = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_50(dimensions, GlobalContext);
            index = 0;
            for (; index < 12; index++)
            {
                Months[index] = new Sto(GlobalContext);
            }

            HoveredMonth = -1;
            RightArrowPressed = false;
            LeftArrowPressed = false;
            dimensions = new int[1];
            dimensions[0] = 15;
            owner = this;
            // CellPositions is created with length 15 and is not filled here.
            owner.CellPositions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_2(dimensions, GlobalContext);
            Initialized = false;
            Invalidated = false;
            Changed = false;
            ChangeTime = 0L;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            MonthPickerState copy;
            copy = new MonthPickerState(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            MonthPickerState source;
            source = (MonthPickerState) obj;
            SelectedIndex = source.SelectedIndex;
            SelectionTime = source.SelectionTime;
            Year = source.Year;
            Month = source.Month;
            Day = source.Day;
            LastUpdate = source.LastUpdate;
            // Neither array is reassigned: __ArrayCopy.__MOVE takes the source first and this
            // instance's existing Months and CellPositions as targets. Both must already be
            // allocated, which the constructor ensures.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Months, Months,
                GlobalContext);
            HoveredMonth = source.HoveredMonth;
            RightArrowPressed = source.RightArrowPressed;
            LeftArrowPressed = source.LeftArrowPressed;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.CellPositions, CellPositions,
                GlobalContext);
            Initialized = source.Initialized;
            Invalidated = source.Invalidated;
            Changed = source.Changed;
            ChangeTime = source.ChangeTime;
        }

        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            return result = false;
        }

        /// <summary>
        /// Every key returns 0.0, since no double-valued variable is exposed.
        /// </summary>
        public double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext)
        {
            double result;
            return result = 0.0d;
        }

        public bool GetValueAsBoolean(string stVariable, IGlobalContext GlobalContext)
        {
            bool result;
            // string.Equals is ordinal and case-sensitive, so only the exact lowercase names
            // match. Any other key returns false, and a null key throws NullReferenceException.
            if (stVariable.Equals("m_brightarrowpressed"))
            {
                return result = RightArrowPressed;
            }
            else
            {
                if (stVariable.Equals("m_bleftarrowpressed"))
                {
                    return result = LeftArrowPressed;
                }
            }

            return result = false;
        }

        /// <summary>
        /// Returns null whatever the key.
        /// </summary>
        public string GetValueAsString(string stVariable, IGlobalContext GlobalContext)
        {
            string result;
            return result = null;
        }

        /// <summary>
        /// Double writes are ignored for every key.
        /// </summary>
        public void WriteValueAsDouble(string stVariable, double value, IGlobalContext GlobalContext)
        {
        }

        public void WriteValueAsBoolean(string stVariable, bool value, IGlobalContext GlobalContext)
        {
            // Uses the same two exact keys as GetValueAsBoolean; an unknown key leaves both flags
            // unchanged.
            if (stVariable.Equals("m_brightarrowpressed"))
            {
                this.RightArrowPressed = value;
            }
            else
            {
                if (stVariable.Equals("m_bleftarrowpressed"))
                {
                    this.LeftArrowPressed = value;
                }
            }
        }

        /// <summary>
        /// String writes are ignored for every key.
        /// </summary>
        public void WriteValueAsString(string stVariable, string value, IGlobalContext GlobalContext)
        {
        }
    }
}
