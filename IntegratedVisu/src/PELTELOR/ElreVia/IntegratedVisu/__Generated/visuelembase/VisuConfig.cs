/*
 * VisuConfig gathers the visualization's fixed settings into one object: numeric limits, bit-style
 * flag values, scalar type codes and the dotted names of settings keys. Every value is assigned
 * once in the constructor, and nothing in the class recomputes or checks them. All fields are
 * public and writable, so any reader sees whatever a caller last stored. The client manager's
 * CreateClient reads a PaintbufferSizeKey and PaintbufferLimit pair through the context's
 * Visuelembase.VariableNames, passing the limit as the default to GetDintValue, and uses the
 * result as the byte length of the paint buffer.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>
	/// Description ofGVL_System.
	/// </summary>
	public class VisuConfig
	{
		/// <summary>
		/// Set to 200 in the constructor.
		/// </summary>
		public short MaxClientCount;
		/// <summary>
		/// StartupMode through ThrottleLevel hold the consecutive values 0 to 4.
		/// </summary>
		public int StartupMode;
		public int RenderLevel;
		public int BufferLevel;
		public int ThreadPriority;
		public int ThrottleLevel;
		public short UpdateRateMs;
		public float ScaleFactor;
		/// <summary>
		/// LongFlagA to LongFlagE are the powers of two 1, 2, 4, 8 and 16, so each sets its own bit
		/// and they combine by OR without overlap. For example, A | C is 5, and masking 5 with D
		/// gives 0.
		/// </summary>
		public long LongFlagA;
		public long LongFlagB;
		public long LongFlagC;
		public long LongFlagD;
		public long LongFlagE;
		/// <summary>
		/// The Mode values are 0, 1, 2, 16, 32 and 256, each a single bit except ModeNone.
		/// </summary>
		public int ModeNone;
		public int ModeSingle;
		public int ModeDouble;
		public int ModeSixteen;
		public int ModeThirtyTwo;
		public int ModeTwoFiftySix;
		public int SizeOne;
		public int SizeTwo;
		public int SizeFour;
		/// <summary>
		/// LevelOne to LevelSixtyFour are the powers of two from 1 to 64.
		/// </summary>
		public int LevelOne;
		public int LevelTwo;
		public int LevelFour;
		public int LevelEight;
		public int LevelSixteen;
		public int LevelThirtyTwo;
		public int LevelSixtyFour;
		public int SwitchOne;
		public int SwitchTwo;
		public int ToggleOne;
		public int ToggleTwo;
		public int ToggleFour;
		public int CodeOne;
		public int CodeTwo;
		public int StepOne;
		public int StepTwo;
		public short ThumbnailSize;
		public short ThumbnailCount;
		/// <summary>
		/// The key fields hold dotted "Section.Name" setting names, each in its own __IecString
		/// created by the constructor.
		/// </summary>
		public __IecString StartVisuKey;
		public __IecString BestFitKey;
		public __IecString BestFitForDialogsKey;
		public __IecString AutoDetectKey;
		public __IecString ClientWidthKey;
		public __IecString ClientHeightKey;
		public __IecString WindowWidthKey;
		public __IecString WindowHeightKey;
		public __IecString WindowPosXKey;
		public __IecString WindowPosYKey;
		public __IecString WindowTypeKey;
		public __IecString UpdateRateMsKey;
		public __IecString AntiAliasingKey;
		/// <summary>
		/// Holds the same key text as UpdateRateMsKey, but in a separate object, so changing one
		/// field leaves the other as it is.
		/// </summary>
		public __IecString UpdateRateKeyAlt;
		public __IecString FillBackgroundKey;
		public __IecString WebVisuActiveKey;
		public __IecString StartHtmKey;
		public __IecString WebSocketUpdateRateKey;
		public int WebSocketBufferSize;
		public __IecString ChangeToStartVisuAtLogoutKey;
		public __IecString VisuAppnameKey;
		public __IecString UseCurrentVisuGloballyKey;
		public __IecString StyleNameChecksumKey;
		public __IecString PaintbufferSizeKey;
		public __IecString VisuStartupLanguageKey;
		public __IecString FixDialogPositionKey;
		public __IecString TextfieldNoCaretBlinkKey;
		public __IecString TexteditorNoCaretBlinkKey;
		public __IecString TouchhandlingFlagsKey;
		public __IecString MultitouchWithScrollbarsKey;
		public __IecString ResponsiveVisualizationSizeKey;
		public __IecString FeatureFlagKey;
		public __IecString RemoteStartVisuKey;
		/// <summary>
		/// These three keys start with a dot and have no section name in front of it, unlike the
		/// other keys.
		/// </summary>
		public __IecString LanguageFontKey;
		public __IecString LanguageSizefactorKey;
		public __IecString LanguageFontsCountKey;
		/// <summary>
		/// 20000 is the value CreateClient passes as the default to GetDintValue when reading the
		/// paint buffer size setting. That result becomes the byte length of the paint buffer
		/// array.
		/// </summary>
		public int PaintbufferLimit;
		public __IecString ApplicationName;
		public bool IsTouchEnabled;
		/// <summary>
		/// -1 is also what getClientId in the client manager returns for client data that is not
		/// its one client.
		/// </summary>
		public int DefaultClientIndex;
		public __IecString EmptyKey;
		public bool IsFeatureOneEnabled;
		public bool IsFullscreen;
		public int NoPoolObjectsLimit;
		public __IecString NoPoolObjectsKey;
		public __IecString GlobalNumpadTypeKey;
		public __IecString GlobalNumpadPositionXKey;
		public __IecString GlobalNumpadPositionYKey;
		public __IecString HasKeyboardKey;
		public bool IsScaleIsotropic;
		public __IecString ScaleTypeIsotropicKey;
		public __IecString AntialiasingPerVisuKey;
		/// <summary>
		/// 4294967295 is 2^32 - 1, the largest 32-bit unsigned value. It needs a long because it
		/// lies above int's range.
		/// </summary>
		public long MaxUnsignedValue;
		public long StepValue;
		public long DefaultScale;
		/// <summary>
		/// 18, 19 and 20 equal Time, Date and DateAndTime in the client manager's ScalarTypes enum,
		/// and 18 is also the TypeCode default in ClientState. ScalarTypes has no members for 32 to
		/// 35, so AllocateMemory2 throws ArgumentException for those codes.
		/// </summary>
		public short TimeScalarCode;
		public short DateScalarCode;
		public short DateTimeScalarCode;
		public short ScalarCodeThirtyTwo;
		public short ScalarCodeThirtyThree;
		public short ScalarCodeThirtyFour;
		public short ScalarCodeThirtyFive;
		public long DelayMs;
		public long DelayAltMs;
		public short DefaultRateMs;
		/// <summary>
		/// 65536 is 2^16, and BufferSizeMin's 65535 is 2^16 - 1, the largest 16-bit unsigned value.
		/// </summary>
		public long BufferSizeMax;
		public long BufferSizeMin;
		public short AnimationMode;
		public __IecString UseBackgroundForModalDialogKey;
		public __IecString AnimationDurationKey;
		public __IecString PaintDeactiveElementsGrayedOutKey;
		/// <summary>
		/// The setting of the shade's alpha that the dialog manager lays over the background of a modal dialog (read
		/// beside UseBackgroundForModalDialogKey, default 200). Its key is empty, as EmptyKey,
		/// which no setting holds, so the lookup gives its default.
		/// </summary>
		public __IecString ShadeAlpha;
		/// <summary>
		/// Creates a new initialized instance of the structure in the specified context.
		/// Members of base-structs or blocks are enumerated at the beginning
		/// </summary>
		/// <param name="GlobalContext"> instance specific context </param>
		public VisuConfig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The GlobalContext parameter is not used, so construction needs no context state and
			// can run before one exists.
			MaxClientCount = ((short)(200));
			StartupMode = ((int)(0));
			RenderLevel = ((int)(1));
			BufferLevel = ((int)(2));
			ThreadPriority = ((int)(3));
			ThrottleLevel = ((int)(4));
			UpdateRateMs = ((short)(1000));
			// A float with the same number as UpdateRateMs, so arithmetic with it is done in
			// floating point.
			ScaleFactor = ((float)(1000));
			LongFlagA = ((long)(1));
			LongFlagB = ((long)(2));
			LongFlagC = ((long)(4));
			LongFlagD = ((long)(8));
			LongFlagE = ((long)(16));
			ModeNone = ((int)(0));
			ModeSingle = ((int)(1));
			ModeDouble = ((int)(2));
			// The shifts give 1 << 4 = 16, 1 << 5 = 32 and 1 << 8 = 256.
			ModeSixteen = ((int)((1 << 4)));
			ModeThirtyTwo = ((int)((1 << 5)));
			ModeTwoFiftySix = ((int)((1 << 8)));
			SizeOne = ((int)(1));
			SizeTwo = ((int)(2));
			SizeFour = ((int)(4));
			LevelOne = ((int)(1));
			LevelTwo = ((int)(2));
			LevelFour = ((int)(4));
			LevelEight = ((int)(8));
			LevelSixteen = ((int)(16));
			LevelThirtyTwo = ((int)(32));
			LevelSixtyFour = ((int)(64));
			SwitchOne = ((int)(1));
			SwitchTwo = ((int)(2));
			ToggleOne = ((int)(1));
			ToggleTwo = ((int)(2));
			ToggleFour = ((int)(4));
			CodeOne = ((int)(1));
			CodeTwo = ((int)(2));
			StepOne = ((int)(1));
			StepTwo = ((int)(2));
			ThumbnailSize = ((short)(80));
			ThumbnailCount = ((short)(10));
			StartVisuKey = new __IecString("TargetVisu.Start");
			BestFitKey = new __IecString("TargetVisu.BestFit");
			BestFitForDialogsKey = new __IecString("TargetVisu.BestFitForDialogs");
			AutoDetectKey = new __IecString("TargetVisu.AutoDetect");
			ClientWidthKey = new __IecString("TargetVisu.ClientWidth");
			ClientHeightKey = new __IecString("TargetVisu.ClientHeight");
			WindowWidthKey = new __IecString("TargetVisu.WindowWidth");
			WindowHeightKey = new __IecString("TargetVisu.WindowHeight");
			WindowPosXKey = new __IecString("TargetVisu.WindowPosX");
			WindowPosYKey = new __IecString("TargetVisu.WindowPosY");
			WindowTypeKey = new __IecString("TargetVisu.WindowType");
			UpdateRateMsKey = new __IecString("TargetVisu.UpdateRateMs");
			AntiAliasingKey = new __IecString("TargetVisu.AntiAliasing");
			UpdateRateKeyAlt = new __IecString("TargetVisu.UpdateRateMs");
			FillBackgroundKey = new __IecString("TargetVisu.FillBackground");
			WebVisuActiveKey = new __IecString("WebVisu.Active");
			StartHtmKey = new __IecString("WebVisu.StartHtm");
			WebSocketUpdateRateKey = new __IecString("WebVisuWS.UpdateRateMs");
			WebSocketBufferSize = ((int)(200));
			ChangeToStartVisuAtLogoutKey = new __IecString("General.ChangeToStartVisuAtLogout");
			VisuAppnameKey = new __IecString("General.VisuAppname");
			UseCurrentVisuGloballyKey = new __IecString("General.UseCurrentVisuGlobally");
			StyleNameChecksumKey = new __IecString("General.StyleNameChecksum");
			// The name used for the paint buffer size setting. CreateClient reads it through
			// VariableNames.PaintbufferSizeKey.GetString().
			PaintbufferSizeKey = new __IecString("Memory.PaintbufferSize");
			VisuStartupLanguageKey = new __IecString("General.VisuStartupLanguage");
			FixDialogPositionKey = new __IecString("General.FixDialogPosition");
			TextfieldNoCaretBlinkKey = new __IecString("Textfield.NoCaretBlink");
			TexteditorNoCaretBlinkKey = new __IecString("Texteditor.NoCaretBlink");
			TouchhandlingFlagsKey = new __IecString("General.TouchhandlingFlags");
			MultitouchWithScrollbarsKey = new __IecString("General.MultitouchWithScrollbars");
			ResponsiveVisualizationSizeKey = new __IecString("General.ResponsiveVisualizationSize");
			FeatureFlagKey = new __IecString("General.FeatureFlag");
			RemoteStartVisuKey = new __IecString("RemoteTargetVisu.StartVisu");
			LanguageFontKey = new __IecString(".LanguageSpecific.Font");
			LanguageSizefactorKey = new __IecString(".LanguageSpecific.Sizefactor");
			LanguageFontsCountKey = new __IecString(".LanguageSpecific.FontsCount");
			// Must stay a non-negative int, because the value CreateClient gets back becomes a new
			// byte[] length, and a negative length throws.
			PaintbufferLimit = ((int)(20000));
			ApplicationName = new __IecString("Application");
			IsTouchEnabled = ((bool)(false));
			DefaultClientIndex = ((int)(-1));
			EmptyKey = new __IecString("");
			IsFeatureOneEnabled = ((bool)(false));
			IsFullscreen = ((bool)(false));
			NoPoolObjectsLimit = ((int)(200));
			NoPoolObjectsKey = new __IecString("General.NoPoolObjects");
			GlobalNumpadTypeKey = new __IecString("General.GlobalOpenNumpadKeypadType");
			GlobalNumpadPositionXKey = new __IecString("General.GlobalOpenNumpadKeypadPositionX");
			GlobalNumpadPositionYKey = new __IecString("General.GlobalOpenNumpadKeypadPositionY");
			HasKeyboardKey = new __IecString("TargetVisu.HasKeyboard");
			IsScaleIsotropic = ((bool)(false));
			ScaleTypeIsotropicKey = new __IecString("TargetVisu.ScaleTypeIsotropic");
			AntialiasingPerVisuKey = new __IecString("ZGeneral.AntialiasingPerSingleVisu");
			// The L suffix makes the literal a long, since it does not fit in int.
			MaxUnsignedValue = ((long)(4294967295L));
			StepValue = ((long)(1));
			DefaultScale = ((long)(1));
			TimeScalarCode = ((short)(18));
			DateScalarCode = ((short)(19));
			DateTimeScalarCode = ((short)(20));
			ScalarCodeThirtyTwo = ((short)(32));
			ScalarCodeThirtyThree = ((short)(33));
			ScalarCodeThirtyFour = ((short)(34));
			ScalarCodeThirtyFive = ((short)(35));
			DelayMs = ((long)(999));
			DelayAltMs = ((long)(997));
			DefaultRateMs = ((short)(1000));
			BufferSizeMax = ((long)(65536));
			// One less than BufferSizeMax.
			BufferSizeMin = ((long)(65535));
			AnimationMode = ((short)(3));
			UseBackgroundForModalDialogKey = new __IecString("General.UseBackgroundForModalDialog");
			AnimationDurationKey = new __IecString("General.AnimationDuration");
			PaintDeactiveElementsGrayedOutKey = new __IecString("General.PaintDeactiveElementsGrayedOut");
			ShadeAlpha = new __IecString("");
		}
		/// <summary>
		/// Assigns no field, so calling it keeps the constructor's values and any later changes. It
		/// does not reset the object the way __init does in ClientState and TimeValues.
		/// </summary>
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when the context passed in is not a
			// __GlobalContext, even though the result is never used.
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		}
	}
}
