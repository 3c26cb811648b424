/*
 * Declares groups of named constants, mostly short with one int group and one long group, for
 * states, modes, flags and codes, along with several member-less classes and no methods. Each
 * class holds only const fields, except BitFlags, whose DefaultMask is a static field that can
 * change. Const values are compiled into the code that reads them, so other assemblies see a
 * changed const only after they are rebuilt. DefaultMask, by contrast, is read at run time. The
 * same numbers recur across classes under different names, so a value is meaningful only together
 * with the class it came from.
 */
using System;
using System.Text;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;


namespace PELTELOR.ElreVia.ConvertedIECCode
{
    /// <summary>
    /// Most classes here have a member with the value 0, which is the default of an unassigned
    /// short field, so an unset field reads as that member. Here an unset field reads as Off.
    /// </summary>
    public class ToggleStates
    {
        public const short Off = 0;
        public const short On = 1;
    }

    public class BooleanStates
    {
        public const short Off = 0;
        public const short On = 1;
    }

    /// <summary>
    /// The levels run from 0 to 4 in steps of one, so a valid value v satisfies 0 &lt;= v &lt;= 4.
    /// FourStateLevel is different because it starts at 1.
    /// </summary>
    public class FiveLevelStates
    {
        public const short Level0 = 0;
        public const short Level1 = 1;
        public const short Level2 = 2;
        public const short Level3 = 3;
        public const short Level4 = 4;
    }

    /// <summary>
    /// This class has no members, so an instance holds no state of its own.
    /// </summary>
    public class ConvertedBaseOne
    {
    }

    public class TwoStateFlags
    {
        public const short Cleared = 0;
        public const short Set = 1;
    }

    public class ActiveStates
    {
        public const short Inactive = 0;
        public const short Active = 1;
    }

    /// <summary>
    /// FourStateAlarm has the same four names with the same values 0..3, so a value from one class
    /// reads as the same-named member of the other.
    /// </summary>
    public class FourStateMode
    {
        public const short Stopped = 0;
        public const short Starting = 1;
        public const short Running = 2;
        public const short Stopping = 3;
    }

    /// <summary>
    /// Here 0 is Reset, not None, so an unset command field reads as Reset, and None is 1. The
    /// values do not line up with FourStateMode by name: Start is 2, which is the value
    /// FourStateMode gives to Running.
    /// </summary>
    public class FourStateCommand
    {
        public const short Reset = 0;
        public const short None = 1;
        public const short Start = 2;
        public const short Stop = 3;
    }

    /// <summary>
    /// Each member after None is a distinct power of two, so members combine with | and are tested
    /// with &amp;. All six together make 63, and Flag02 | Flag08 is 10. With operands that are not
    /// constants, | on two shorts yields an int, which needs a cast back to short.
    /// </summary>
    public class BitFlags
    {
        public const short None = 0;
        public const short Flag01 = 1;
        public const short Flag02 = 2;
        public const short Flag04 = 4;
        public const short Flag08 = 8;
        public const short Flag16 = 16;
        public const short Flag32 = 32;

        /// <summary>
        /// DefaultMask is 7, which is Flag01 | Flag02 | Flag04. It is static rather than const, so
        /// it can be reassigned at run time and the change is seen by every user.
        /// </summary>
        public static short DefaultMask = 7;
    }

    /// <summary>
    /// Select1 to Select3 equal their own suffix numbers, so a value of n picks Select n and 0
    /// picks None.
    /// </summary>
    public class FourStateSelect
    {
        public const short None = 0;
        public const short Select1 = 1;
        public const short Select2 = 2;
        public const short Select3 = 3;
    }

    public class TwoStateSwitch
    {
        public const short Disabled = 0;
        public const short Enabled = 1;
    }

    public class TwoStateOutput
    {
        public const short OutputOff = 0;
        public const short OutputOn = 1;
    }

    public class TwoStateInput
    {
        public const short InputOff = 0;
        public const short InputOn = 1;
    }

    /// <summary>
    /// These levels start at 1, so 0 is not a member.
    /// </summary>
    public class FourStateLevel
    {
        public const short Level1 = 1;
        public const short Level2 = 2;
        public const short Level3 = 3;
        public const short Level4 = 4;
    }

    public class ThreeStateDirection
    {
        public const short Off = 0;
        public const short Up = 1;
        public const short Down = 2;
    }

    /// <summary>
    /// These values are not in positional order: Middle is 2 while Bottom is 1. A numeric
    /// comparison therefore does not tell which position lies higher.
    /// </summary>
    public class ThreeStateHold
    {
        public const short Top = 0;
        public const short Bottom = 1;
        public const short Middle = 2;
    }

    /// <summary>
    /// Rising is 0, so an unset edge field reads as Rising, not Falling.
    /// </summary>
    public class TwoStateEdge
    {
        public const short Rising = 0;
        public const short Falling = 1;
    }

    public class TwoStateTrigger
    {
        public const short NotTriggered = 0;
        public const short Triggered = 1;
    }

    public class TwoStatePulse
    {
        public const short NoPulse = 0;
        public const short Pulse = 1;
    }

    public class FourStatePhase
    {
        public const short Idle = 0;
        public const short Phase1 = 1;
        public const short Phase2 = 2;
        public const short Phase3 = 3;
    }

    public class TwoStateLatch
    {
        public const short Unlatched = 0;
        public const short Latched = 1;
    }

    public class ThreeStateMode
    {
        public const short None = 0;
        public const short Marked = 1;
        public const short Mixed = 2;
    }

    /// <summary>
    /// These are the same bit values as the first three BitFlags members, but typed int, so they
    /// combine with int masks without a cast. Flag01 | Flag02 | Flag04 is 7, which matches
    /// BitFlags.DefaultMask.
    /// </summary>
    public class IntFlags
    {
        public const int None = 0;
        public const int Flag01 = 1;
        public const int Flag02 = 2;
        public const int Flag04 = 4;
    }

    /// <summary>
    /// Stopped and Running take 0 and 1 here, while FourStateMode gives Running the value 2.
    /// Outside Stopped, the two classes do not share values.
    /// </summary>
    public class TwoStateRun
    {
        public const short Stopped = 0;
        public const short Running = 1;
    }

    public class FiveStateCode
    {
        public const short Code0 = 0;
        public const short Code1 = 1;
        public const short Code2 = 2;
        public const short Code3 = 3;
        public const short Code4 = 4;
    }

    public class ConvertedBaseTwo
    {
    }

    public class FiveStateKind
    {
        public const short Standard = 0;
        public const short Basic = 1;
        public const short Internal = 2;
        public const short Extended = 3;
        public const short Custom = 4;
    }

    /// <summary>
    /// Remote is 2 here, but FiveStateSource gives 2 to External and SeventeenStateCode gives
    /// Remote the value 9. Source values must therefore be mapped by name, not copied, between
    /// these classes.
    /// </summary>
    public class ThreeStateSource
    {
        public const short None = 0;
        public const short Enabled = 1;
        public const short Remote = 2;
    }

    /// <summary>
    /// SeventeenStateCode uses External 2, Network 12 and File 13. Of the names in this class, only
    /// None (0) and External (2) keep the same value in both.
    /// </summary>
    public class FiveStateSource
    {
        public const short None = 0;
        public const short Internal = 1;
        public const short External = 2;
        public const short Network = 3;
        public const short File = 4;
    }

    /// <summary>
    /// Enabled is 0 and Blocked is 1, so an unset channel field reads as Enabled. TwoStateSwitch is
    /// the opposite: there 0 is Disabled.
    /// </summary>
    public class TwoStateChannel
    {
        public const short Enabled = 0;
        public const short Blocked = 1;
    }

    public class ThreeStateBackground
    {
        public const short NoBackground = 0;
        public const short DrawBackground = 1;
        public const short Maximum = 2;
    }

    public class ConvertedBaseThree
    {
    }

    public class ConvertedBaseFour
    {
    }

    public class ThreeStateAxis
    {
        public const short Left = 0;
        public const short Center = 1;
        public const short Right = 2;
    }

    public class ThreeStateRange
    {
        public const short None = 0;
        public const short Minimum = 1;
        public const short Maximum = 2;
    }

    public class ThreeStateSelect
    {
        public const short Begin = 0;
        public const short Center = 1;
        public const short End = 2;
    }

    public class TwoStateSelect
    {
        public const short Unselected = 0;
        public const short Selected = 1;
    }

    public class ConvertedBaseFive
    {
    }

    /// <summary>
    /// First, Normal and Last are 0, 1 and 2, so sorting by value puts First before Normal and
    /// Normal before Last.
    /// </summary>
    public class ThreeStateOrder
    {
        public const short First = 0;
        public const short Normal = 1;
        public const short Last = 2;
    }

    /// <summary>
    /// The codes rise with the length of the unit, from Microsecond at 1 to Year at 17. Comparisons
    /// by value rely on this order.
    /// </summary>
    public class DateTimeUnits
    {
        /// <summary>
        /// None is 0, below every unit, so a test such as unit &gt;= Second (4) is false for None
        /// as well as for the shorter units. For example, Minute (7) passes that test and
        /// Millisecond (2) does not.
        /// </summary>
        public const short None = 0;
        public const short Microsecond = 1;
        public const short Millisecond = 2;
        public const short TenthSecond = 3;
        public const short Second = 4;
        public const short FiveSeconds = 5;
        public const short TenSeconds = 6;
        public const short Minute = 7;
        public const short FiveMinutes = 8;
        public const short TenMinutes = 9;
        public const short Hour = 10;
        public const short HalfDay = 11;
        public const short Day = 12;
        public const short Week = 13;
        public const short Month = 14;
        public const short Quarter = 15;
        public const short HalfYear = 16;
        public const short Year = 17;
    }

    /// <summary>
    /// Code01 to Code10 equal their suffix numbers, so the eleven values cover 0..10 without gaps.
    /// </summary>
    public class ElevenStateCode
    {
        public const short None = 0;
        public const short Code01 = 1;
        public const short Code02 = 2;
        public const short Code03 = 3;
        public const short Code04 = 4;
        public const short Code05 = 5;
        public const short Code06 = 6;
        public const short Code07 = 7;
        public const short Code08 = 8;
        public const short Code09 = 9;
        public const short Code10 = 10;
    }

    public class ConvertedBaseSix
    {
    }

    public class TenStateCode
    {
        public const short Code00 = 0;
        public const short Code01 = 1;
        public const short Code02 = 2;
        public const short Code03 = 3;
        public const short Code04 = 4;
        public const short Code05 = 5;
        public const short Code06 = 6;
        public const short Code07 = 7;
        public const short Code08 = 8;
        public const short Code09 = 9;
    }

    public class ConvertedBaseSeven
    {
    }

    /// <summary>
    /// Named members sit among the numbered ones at their own values: External 2, Remote 9, Network
    /// 12 and File 13. Every other code equals its suffix number, and the whole range is 0..17.
    /// </summary>
    public class SeventeenStateCode
    {
        public const short None = 0;
        public const short Code01 = 1;
        public const short External = 2;
        public const short Code03 = 3;
        public const short Code04 = 4;
        public const short Code05 = 5;
        public const short Code06 = 6;
        public const short Code07 = 7;
        public const short Code08 = 8;
        public const short Remote = 9;
        public const short Code10 = 10;
        public const short Code11 = 11;
        public const short Network = 12;
        public const short File = 13;
        public const short Code14 = 14;
        public const short Code15 = 15;
        public const short Code16 = 16;
        public const short Code17 = 17;
    }

    /// <summary>
    /// This class shares Standard, Extended and Custom with FiveStateKind at the same values 0, 3
    /// and 4. Values 1 and 2 carry other names here, and Special at 5 has no counterpart there.
    /// </summary>
    public class SixStateKind
    {
        public const short Standard = 0;
        public const short Simple = 1;
        public const short Advanced = 2;
        public const short Extended = 3;
        public const short Custom = 4;
        public const short Special = 5;
    }

    public class ThreeStateKind
    {
        public const short Low = 0;
        public const short Medium = 1;
        public const short High = 2;
    }

    public class ConvertedBaseEight
    {
    }

    public class ConvertedBaseNine
    {
    }

    public class ThreeStateLevel
    {
        public const short LevelLow = 0;
        public const short LevelMedium = 1;
        public const short LevelHigh = 2;
    }

    public class TwoStateLevel
    {
        public const short Low = 0;
        public const short High = 1;
    }

    /// <summary>
    /// These are powers of two from 1 to 16, so all five together make 31. A test such as (v &amp;
    /// Flag04) != 0 checks a single bit.
    /// </summary>
    public class SixFlags
    {
        public const short None = 0;
        public const short Flag01 = 1;
        public const short Flag02 = 2;
        public const short Flag04 = 4;
        public const short Flag08 = 8;
        public const short Flag16 = 16;
    }

    /// <summary>
    /// These are typed long, so they combine with 64-bit masks without a cast. For example, Flag01
    /// | Flag16 | Flag64 is 81.
    /// </summary>
    public class LongFlags
    {
        public const long None = 0L;
        public const long Flag01 = 1L;
        public const long Flag02 = 2L;
        public const long Flag04 = 4L;
        public const long Flag16 = 16L;
        public const long Flag32 = 32L;
        public const long Flag64 = 64L;
    }

    public class ConvertedBaseTen
    {
    }

    /// <summary>
    /// Good is 0 and None is 2, so an unset status field reads as Good rather than None.
    /// </summary>
    public class ThreeStateStatus
    {
        public const short Good = 0;
        public const short Bad = 1;
        public const short None = 2;
    }

    public class ThreeStateMark
    {
        public const short Unchecked = 0;
        public const short Checked = 1;
        public const short Marked = 2;
    }

    public class ThreeStateTone
    {
        public const short Default = 0;
        public const short Light = 1;
        public const short Dark = 2;
    }

    /// <summary>
    /// These codes start at 1, so 0 is not a member.
    /// </summary>
    public class TwoStateCode
    {
        public const short First = 1;
        public const short Second = 2;
    }

    /// <summary>
    /// Array codes are the base code plus 100 and reference codes the base code plus 200. For
    /// example, ArrayType05 is 105 and ReferenceType05 is 205.
    /// </summary>
    public class ValueTypeCodes
    {
        /// <summary>
        /// Dividing a code by 100 gives its group: 0 for plain, 1 for array, 2 for reference. The
        /// remainder gives the base code. For example, 207 / 100 is 2 and 207 % 100 is 7, which
        /// makes ReferenceType07 the reference form of Type07. Unknown (0) decodes as plain with
        /// base 0.
        /// </summary>
        public const short Unknown = 0;
        public const short Type01 = 1;
        public const short Type02 = 2;
        public const short Type03 = 3;
        public const short Type04 = 4;
        public const short Type06 = 6;
        public const short Type07 = 7;
        public const short Type08 = 8;
        public const short Type09 = 9;
        public const short Type10 = 10;
        public const short Type11 = 11;
        public const short Type12 = 12;
        public const short Type13 = 13;
        public const short ArrayType02 = 102;
        public const short ArrayType03 = 103;
        public const short ArrayType04 = 104;
        public const short ArrayType05 = 105;
        public const short ArrayType06 = 106;
        public const short ArrayType07 = 107;
        public const short ArrayType08 = 108;
        public const short ArrayType09 = 109;
        public const short ArrayType10 = 110;
        public const short ReferenceType01 = 201;
        public const short ReferenceType02 = 202;
        public const short ReferenceType03 = 203;
        public const short ReferenceType04 = 204;
        public const short ReferenceType05 = 205;
        public const short ReferenceType06 = 206;
        public const short ReferenceType07 = 207;
        public const short ReferenceType08 = 208;
        public const short ReferenceType09 = 209;
        public const short ReferenceType10 = 210;
    }

    public class SevenStateCode
    {
        public const short Code0 = 0;
        public const short Code1 = 1;
        public const short Code2 = 2;
        public const short Code3 = 3;
        public const short Code4 = 4;
        public const short Code5 = 5;
        public const short Code6 = 6;
    }

    public class ConvertedBaseEleven
    {
    }

    /// <summary>
    /// Up, Right, Down and Left run clockwise from 0 to 3, so (v + 1) % 4 turns one step clockwise.
    /// For example, Left (3) plus 1 wraps to Up (0).
    /// </summary>
    public class FourStateDirection
    {
        public const short Up = 0;
        public const short Right = 1;
        public const short Down = 2;
        public const short Left = 3;
    }

    /// <summary>
    /// Unknown is 255, outside the 0..5 range of the named states, so it cannot collide with a real
    /// state.
    /// </summary>
    public class AlarmStateCodes
    {
        public const short Unknown = 255;
        public const short Normal = 0;
        public const short Waiting = (2);
        public const short Confirmed = (3);
        public const short Cleared = (4);
        public const short Suppressed = (5);
        /// <summary>
        /// Active is declared last but has the value 1, so declaration order here does not follow
        /// value order. By value, 0..5 runs Normal, Active, Waiting, Confirmed, Cleared,
        /// Suppressed.
        /// </summary>
        public const short Active = (1);
    }

    public class FourStateAlarm
    {
        public const short Stopped = 0;
        public const short Starting = 1;
        public const short Running = 2;
        public const short Stopping = 3;
    }

    public class ConvertedBaseTwelve
    {
    }

    public class ConvertedBaseThirteen
    {
    }

    public class AlarmCodes
    {
        /// <summary>
        /// NoError is 0, so an unset code field reads as NoError, and the test code != NoError is
        /// true for every error member and for Unknown.
        /// </summary>
        public const short NoError = 0;
        public const short Error40 = 40;
        public const short Error41 = 41;
        public const short Error42 = 42;
        public const short Error43 = 43;
        public const short Error44 = 44;
        public const short Error45 = 45;
        public const short Error46 = 46;
        public const short Error47 = 47;
        public const short Error48 = 48;
        public const short Error49 = 49;
        public const short Error50 = 50;
        public const short Error51 = 51;
        public const short Error52 = 52;
        /// <summary>
        /// The second group starts at 60 rather than 53. Error52 and Error60 are declared next to
        /// each other, but their values are 8 apart.
        /// </summary>
        public const short Error60 = 60;
        public const short Error61 = 61;
        public const short Error62 = 62;
        public const short Error63 = 63;
        public const short Error64 = 64;
        public const short Error65 = 65;
        public const short Error66 = 66;
        public const short Error67 = 67;
        public const short Error68 = 68;
        public const short Error69 = 69;
        public const short Error70 = 70;
        public const short Error71 = 71;
        public const short Error72 = 72;
        public const short Error73 = 73;
        /// <summary>
        /// Unknown at 255 sits apart from the grouped error codes 40..52 and 60..73.
        /// </summary>
        public const short Unknown = 255;
    }

    /// <summary>
    /// Flag01 and Flag16 are distinct bits, so combining the three members gives at most 17 (1 |
    /// 16).
    /// </summary>
    public class ThreeStateFlags
    {
        public const short None = 0;
        public const short Flag01 = 1;
        public const short Flag16 = 16;
    }

    public class ConvertedBaseFourteen
    {
    }

    public class AlarmIndexes
    {
    }

    /// <summary>
    /// The values start at 1, so 0 is not a member and an unset field matches none of them. They
    /// are not distinct bits: Modified (3) equals Added | Removed, and Replaced (7) equals 1 | 2 |
    /// 4. Compare them with == rather than testing with &amp;.
    /// </summary>
    public class FiveStateChange
    {
        public const short Added = 1;
        public const short Removed = 2;
        public const short Modified = 3;
        public const short Moved = 6;
        public const short Replaced = 7;
    }

    /// <summary>
    /// Type01 and None share 0, and Type13 and Last share 11. A switch on these values cannot list
    /// both names of a shared value.
    /// </summary>
    public class ElevenStateCodes
    {
        public const short None = 0;
        public const short Type01 = 0;
        public const short Type02 = 1;
        public const short Type03 = 2;
        public const short Type04 = 3;
        /// <summary>
        /// The member named value takes 4, and Type07 follows at 5. From here on the Type suffixes
        /// no longer match the values: Type07 is 5 and Type13 is 11.
        /// </summary>
        public const short value = 4;
        public const short Type07 = 5;
        public const short Type08 = 6;
        public const short Type09 = 7;
        public const short Type10 = 8;
        public const short Type11 = 9;
        public const short Type12 = 10;
        public const short Type13 = 11;
        public const short Last = 11;
    }

    /// <summary>
    /// None is 2, after both options, so an unset field reads as OptionA rather than None.
    /// </summary>
    public class ThreeStateOption
    {
        public const short OptionA = 0;
        public const short OptionB = 1;
        public const short None = 2;
    }

    public class ThreeStateChoice
    {
        public const short Choice0 = 0;
        public const short Choice1 = 1;
        public const short Choice2 = 2;
    }

    public class FourStateChoice
    {
        public const short Choice0 = 0;
        public const short Choice1 = 1;
        public const short Choice2 = 2;
        public const short Choice3 = 3;
    }

    public class ConvertedBaseFifteen
    {
    }

    public class FourStateOption
    {
        public const short Option0 = 0;
        public const short Option1 = 1;
        public const short Option2 = 2;
        public const short Option3 = 3;
    }

    public class TwoStateOption
    {
        public const short Option0 = 0;
        public const short Option1 = 1;
    }

    public class ConvertedBaseSixteen
    {
    }

    public class TwoStateSetting
    {
        public const short Direct = 0;
        public const short Indirect = 1;
    }

    public class FourStateSetting
    {
        public const short None = 0;
        public const short Enabled = 1;
        public const short Automatic = 2;
        public const short Forced = 3;
    }

    public class ThreeStateDelay
    {
        public const short None = 0;
        public const short Quarter = 1;
        public const short Half = 2;
    }

    public class TwoStateHandle
    {
        public const short Released = 0;
        public const short Held = 1;
    }

    public class ConvertedBaseSeventeen
    {
    }

    public class ConvertedBaseEighteen
    {
    }

    public class ThreeStateRoute
    {
        public const short Direct = 0;
        public const short Waiting = 1;
        public const short Routed = 2;
    }

    /// <summary>
    /// Direct is 0 here as in ThreeStateRoute, but 1 and 2 mean Primary and Secondary here and
    /// Waiting and Routed there. Apart from Direct, a route value from one class does not read
    /// correctly in the other.
    /// </summary>
    public class FourStateRoute
    {
        public const short Direct = 0;
        public const short Primary = 1;
        public const short Secondary = 2;
        public const short Fallback = 3;
    }

    public class ThreeStateStep
    {
        public const short Step0 = 0;
        public const short Step1 = 1;
        public const short Step2 = 2;
    }

    /// <summary>
    /// Direct and Indirect have the same values as in TwoStateSetting, 0 and 1.
    /// </summary>
    public class TwoStateStep
    {
        public const short Direct = 0;
        public const short Indirect = 1;
    }

    public class SixStateSequence
    {
        public const short Stage0 = 0;
        public const short Stage1 = 1;
        public const short Stage2 = 2;
        public const short Stage3 = 3;
        public const short Stage4 = 4;
        public const short Stage5 = 5;
    }

    public class ThreeStateCycle
    {
        public const short Cycle0 = 0;
        public const short Cycle1 = 1;
        public const short Cycle2 = 2;
    }

    public class TwoStateCycle
    {
        public const short NoCycle = 0;
        public const short Cycle = 1;
    }

    /// <summary>
    /// Idle is 0 and Initialize is 1, and each StepNN member equals its suffix. The sequence
    /// therefore runs 0..10, and Step02 directly follows Initialize.
    /// </summary>
    public class ElevenStateTimer
    {
        public const short Idle = 0;
        public const short Initialize = 1;
        public const short Step02 = 2;
        public const short Step03 = 3;
        public const short Step04 = 4;
        public const short Step05 = 5;
        public const short Step06 = 6;
        public const short Step07 = 7;
        public const short Step08 = 8;
        public const short Step09 = 9;
        public const short Step10 = 10;
    }

    public class FourStateTimer
    {
        public const short Timer0 = 0;
        public const short Timer1 = 1;
        public const short Timer2 = 2;
        public const short Timer3 = 3;
    }

    public class ThreeStateCounter
    {
        public const short Counter0 = 0;
        public const short Counter1 = 1;
        public const short Counter2 = 2;
    }

    /// <summary>
    /// Both is 3, which equals Minimum | Maximum (1 | 2). The test (v &amp; Minimum) != 0 therefore
    /// holds for Minimum and Both alike.
    /// </summary>
    public class FourStateCounter
    {
        public const short Default = 0;
        public const short Minimum = 1;
        public const short Maximum = 2;
        public const short Both = 3;
    }

    /// <summary>
    /// Low, Medium and High take 0, 1 and 2 here, as they do in ThreeStateKind, so values carry
    /// over between these two classes by name.
    /// </summary>
    public class ThreeStateGate
    {
        public const short Low = 0;
        public const short Medium = 1;
        public const short High = 2;
    }

    public class FiveStateGate
    {
        public const short None = 0;
        public const short Left = 1;
        public const short Right = 2;
        public const short Top = 3;
        public const short Bottom = 4;
    }

    public class ConvertedBaseNineteen
    {
    }

    /// <summary>
    /// NoText is 0, so an unset field reads as NoText. Formatted is the highest value, at 2.
    /// </summary>
    public class TextStates
    {
        public const short NoText = 0;
        public const short Text = 1;
        public const short Formatted = 2;
    }

    public class TwoStateText
    {
        public const short Plain = 0;
        public const short Rich = 1;
    }

    /// <summary>
    /// End is 2 both here and in ThreeStateSelect, but there 0 and 1 are Begin and Center rather
    /// than Start and Middle.
    /// </summary>
    public class ThreeStateText
    {
        public const short Start = 0;
        public const short Middle = 1;
        public const short End = 2;
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    /// <summary>
    /// These carry the same names and values as AlarmStateCodes in the other namespace. Both copies
    /// must change together, or state codes will disagree between the two.
    /// </summary>
    public class AlarmStateFlags
    {
        public const short Unknown = 255;
        public const short Normal = 0;
        public const short Waiting = (2);
        public const short Confirmed = (3);
        public const short Cleared = (4);
        public const short Suppressed = (5);
        public const short Active = (1);
    }
}
