namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.VisuGenerated;

	/// <summary>
	/// Numeric status, mode, level and phase constants. NoIndex -1 marks the absence of an index.
	/// </summary>
	public class StatusValues
	{
		public long StatusOne;
		public long StatusTwo;
		public long StatusThree;
		public long StatusFour;
		public long StatusFive;
		public long StatusSix;
		public long StatusSeven;
		public long StatusEight;
		public long StatusNine;
		public long StatusSixteen;
		public long ModeOne;
		public long ModeTwo;
		public long ModeThree;
		public long LevelZero;
		public long LevelOne;
		public long LevelTwo;
		public long LevelThree;
		public long LevelFour;
		public long LevelFive;
		public long LevelSix;
		public long PhaseZero;
		public long PhaseOne;
		public long PhaseTwo;
		public long PhaseThree;
		public short NoIndex;
		public short MaxIndex;
		public long StateZero;
		public long StateOne;
		public long StateTwo;
		public long StateDefault;
		public short MaxShort;
		/// <summary>
		/// The dialog manager's update modes (UpdateModeCheck: an element update that only checks the focused
		/// dialog's slot; UpdateModeShift: one that moves the slots above a closed dialog down) and the flags that it
		/// hands the page holder (Commands.Items): FocusChanged and FocusInit to ShowPage, DialogListChanged to
		/// ProcessFlags/ClearFlagByte, which act on that bit only. The manager only compares and hands them
		/// on: the modes are the two that the key handler hands ReplacePage, ModeOne (every
		/// key) and ModeThree (Tab after a modifier's release); the flags are this build's own single bits.
		/// </summary>
		public long UpdateModeCheck;
		public long UpdateModeShift;
		public long DialogListChanged;
		public long FocusChanged;
		public long FocusInit;
		/// <summary>
		/// The outline colour of WaitingCube's faces (its PaintContent draws them with it as the primary colour):
		/// opaque black.
		/// </summary>
		public long DefaultColor;
		/// <summary>
		/// The page holder's own flags (VisualElement3): cwg the one that Activate hands ShowPage, cwh the bit that ShowPage
		/// tests beside FocusChanged (without cwh the stored rectangles move down). They are
		/// this build's own single bits beside the dialog manager's.
		/// </summary>
		public long cwg;
		public long cwh;

		public StatusValues(IGlobalContext GlobalContext) {
			StatusOne = (long) 1;
			StatusTwo = (long) 2;
			StatusThree = (long) 3;
			StatusFour = (long) 4;
			StatusFive = (long) 5;
			StatusSix = (long) 6;
			StatusSeven = (long) 7;
			StatusEight = (long) 8;
			StatusNine = (long) 9;
			StatusSixteen = (long) 16;
			ModeOne = (long) 1;
			ModeTwo = (long) 2;
			ModeThree = (long) 3;
			LevelZero = (long) 0;
			LevelOne = (long) 1;
			LevelTwo = (long) 2;
			LevelThree = (long) 3;
			LevelFour = (long) 4;
			LevelFive = (long) 5;
			LevelSix = (long) 6;
			PhaseZero = (long) 0;
			PhaseOne = (long) 1;
			PhaseTwo = (long) 2;
			PhaseThree = (long) 3;
			NoIndex = (short) -1;
			// 19 as the highest index matches PageSize 20 in ConnectionStates when counting from
			// 0.
			MaxIndex = (short) 19;
			StateZero = (long) 0;
			StateOne = (long) 1;
			StateTwo = (long) 2;
			// The default state is 1, equal to StateOne.
			StateDefault = (long) 1;
			MaxShort = (short) 32767;
			UpdateModeCheck = (long) 1;
			UpdateModeShift = (long) 3;
			DialogListChanged = (long) 1;
			FocusChanged = (long) 2;
			FocusInit = (long) 4;
			DefaultColor = 4278190080L;
			cwg = (long) 8;
			cwh = (long) 16;
		}
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
		}
	}
}
