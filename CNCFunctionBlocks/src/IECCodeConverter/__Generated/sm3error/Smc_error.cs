/*
 * Gives each error condition a fixed int code, as public constants of one class, with 0 kept for
 * the no-error case. The values climb through the list and none repeats. Names that share a prefix
 * sit in one numeric band, and unused numbers separate each band from the next. Every member is
 * const, so C# copies the value into each caller when it compiles. A changed number therefore
 * reaches other assemblies only after they are rebuilt, and any code that stores or compares these
 * codes depends on the exact values.
 */
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3error
{
    /// <summary>
    /// The class holds only constants, with no state and no methods, so a code is read through the
    /// type name and no instance is needed.
    /// </summary>
    public class Smc_error
    {
        /// <summary>
        /// Zero is the only code here for success, and every other constant is positive, so one
        /// comparison with zero tells success from any failure.
        /// </summary>
        public const int SMC_NO_ERROR = 0;
        /// <summary>
        /// The lowest band groups the DI codes at 1 to 3 and 10 to 18; 4 to 9 are left unassigned
        /// inside it.
        /// </summary>
        public const int SMC_DI_GENERAL_COMMUNICATION_ERROR = 1;
        public const int SMC_DI_AXIS_ERROR = 2;
        public const int SMC_DI_FIELDBUS_LOST_SYNCRONICITY = 3;
        public const int SMC_DI_SWLIMITS_EXCEEDED = 10;
        public const int SMC_DI_HWLIMITS_EXCEEDED = 11;
        public const int SMC_DI_LINEAR_AXIS_OUTOFRANGE = 12;
        public const int SMC_DI_HALT_OR_QUICKSTOP_NOT_SUPPORTED = 13;
        public const int SMC_DI_VOLTAGE_DISABLED = 14;
        public const int SMC_DI_IRREGULAR_ACTPOSITION = 15;
        public const int SMC_DI_POSITIONLAGERROR = 16;
        public const int SMC_DI_HOMING_ERROR = 17;
        public const int SMC_DI_LICENSING_ERROR = 18;
        /// <summary>
        /// Codes 20 to 25 have no shared prefix; 22 to 24 are unused between 21 and 25.
        /// </summary>
        public const int SMC_REGULATOR_OR_START_NOT_SET = 20;
        public const int SMC_WRONG_CONTROLLER_MODE = 21;
        public const int SMC_INVALID_ACTION_FOR_LOGICAL = 25;
        /// <summary>
        /// 30 to 35 cover function-block calls and the axis reference and axis state during motion.
        /// </summary>
        public const int SMC_FB_WASNT_CALLED_DURING_MOTION = 30;
        public const int SMC_AXIS_IS_NO_AXIS_REF = 31;
        public const int SMC_AXIS_REF_CHANGED_DURING_OPERATION = 32;
        public const int SMC_FB_ACTIVE_AXIS_DISABLED = 33;
        public const int SMC_AXIS_NOT_READY_FOR_MOTION = 34;
        public const int SMC_AXIS_ERROR_DURING_MOTION = 35;
        /// <summary>
        /// 40, 41 and 42 cover the velocity, acceleration and deceleration limits, in that order
        /// and one apart.
        /// </summary>
        public const int SMC_VD_MAX_VELOCITY_EXCEEDED = 40;
        public const int SMC_VD_MAX_ACCELERATION_EXCEEDED = 41;
        public const int SMC_VD_MAX_DECELERATION_EXCEEDED = 42;
        /// <summary>
        /// From here, short prefixes each start at a round number: 3SH at 50, FRC at 60, SCM at 70,
        /// with ST at 75 in the same tens range.
        /// </summary>
        public const int SMC_3SH_INVALID_VELACC_VALUES = 50;
        public const int SMC_3SH_MODE_NEEDS_HWLIMIT = 51;
        public const int SMC_FRC_NO_FREE_HANDLE = 60;
        public const int SMC_SCM_NOT_SUPPORTED = 70;
        public const int SMC_SCM_AXIS_IN_WRONG_STATE = 71;
        public const int SMC_SCM_INTERRUPTED = 72;
        public const int SMC_ST_WRONG_CONTROLLER_MODE = 75;
        /// <summary>
        /// RAG takes 80 and 81, PP 85 and 86, and CGR 90 to 93; 110 then stands alone before the R
        /// band.
        /// </summary>
        public const int SMC_RAG_ERROR_DURING_STARTUP = 80;
        public const int SMC_RAG_ERROR_AXIS_NOT_INITIALIZED = 81;
        public const int SMC_PP_WRONG_AXIS_TYPE = 85;
        public const int SMC_PP_NUMBER_OF_ABSOLUTE_BITS_INVALID = 86;
        public const int SMC_CGR_ZERO_VALUES = 90;
        public const int SMC_CGR_DRIVE_POWERED = 91;
        public const int SMC_CGR_INVALID_POSPERIOD = 92;
        public const int SMC_CGR_POSPERIOD_NOT_INTEGRAL = 93;
        public const int SMC_P_FTASKCYCLE_EMPTY = 110;
        /// <summary>
        /// The R prefix takes 120 to 123; 120 is the case where there is no error to reset.
        /// </summary>
        public const int SMC_R_NO_ERROR_TO_RESET = 120;
        public const int SMC_R_DRIVE_DOESNT_ANSWER = 121;
        public const int SMC_R_ERROR_NOT_RESETTABLE = 122;
        public const int SMC_R_DRIVE_DOESNT_ANSWER_IN_TIME = 123;
        /// <summary>
        /// Read and write parameter codes line up ten apart. 132 and 142 share
        /// DRIVE_PARAMETER_NOT_MAPPED, and 133 and 143 share PARAM_CONVERSION_ERROR, so for those
        /// two the write code is the read code plus 10. 130/140 and 131/141 sit in the same
        /// positions but have different suffixes.
        /// </summary>
        public const int SMC_RP_PARAM_UNKNOWN = 130;
        public const int SMC_RP_REQUESTING_ERROR = 131;
        public const int SMC_RP_DRIVE_PARAMETER_NOT_MAPPED = 132;
        public const int SMC_RP_PARAM_CONVERSION_ERROR = 133;
        public const int SMC_WP_PARAM_INVALID = 140;
        public const int SMC_WP_SENDING_ERROR = 141;
        public const int SMC_WP_DRIVE_PARAMETER_NOT_MAPPED = 142;
        public const int SMC_WP_PARAM_CONVERSION_ERROR = 143;
        /// <summary>
        /// H codes fill 170 to 174 and MS codes 180 to 185; 184 has a name without the MS prefix
        /// inside that band.
        /// </summary>
        public const int SMC_H_AXIS_WASNT_STANDSTILL = 170;
        public const int SMC_H_AXIS_DIDNT_START_HOMING = 171;
        public const int SMC_H_AXIS_DIDNT_ANSWER = 172;
        public const int SMC_H_ERROR_WHEN_STOPPING = 173;
        public const int SMC_H_AXIS_IN_ERRORSTOP = 174;
        public const int SMC_MS_UNKNOWN_STOPPING_ERROR = 180;
        public const int SMC_MS_INVALID_ACCDEC_VALUES = 181;
        public const int SMC_MS_DIRECTION_NOT_APPLICABLE = 182;
        public const int SMC_MS_AXIS_IN_ERRORSTOP = 183;
        public const int SMC_BLOCKING_MC_STOP_WASNT_CALLED = 184;
        public const int SMC_MS_AXIS_ALREADY_STOPPING = 185;
        /// <summary>
        /// 200 stands before the move bands. From 201, four prefixes repeat the same pair of
        /// suffixes 25 apart: INVALID_VELACC_VALUES at 201, 226, 251 and 276, and INVALID_DIRECTION
        /// at 202, 227, 252 and 277. MSI adds 278.
        /// </summary>
        public const int SMC_UNKNOWN_TASK_INTERVAL = 200;
        public const int SMC_MA_INVALID_VELACC_VALUES = 201;
        public const int SMC_MA_INVALID_DIRECTION = 202;
        public const int SMC_MR_INVALID_VELACC_VALUES = 226;
        public const int SMC_MR_INVALID_DIRECTION = 227;
        public const int SMC_MAD_INVALID_VELACC_VALUES = 251;
        public const int SMC_MAD_INVALID_DIRECTION = 252;
        public const int SMC_MSI_INVALID_VELACC_VALUES = 276;
        public const int SMC_MSI_INVALID_DIRECTION = 277;
        public const int SMC_MSI_INVALID_EXECUTION_ORDER = 278;
        /// <summary>
        /// 300 is a band of its own, and MV follows at 301 and 302.
        /// </summary>
        public const int SMC_LOGICAL_NO_REAL_AXIS = 300;
        public const int SMC_MV_INVALID_ACCDEC_VALUES = 301;
        public const int SMC_MV_DIRECTION_NOT_APPLICABLE = 302;
        /// <summary>
        /// PP, VP and AP use the same 25-step pattern: ARRAYSIZE at 325, 350 and 375, and STEP0MS
        /// one higher at 326, 351 and 376.
        /// </summary>
        public const int SMC_PP_ARRAYSIZE = 325;
        public const int SMC_PP_STEP0MS = 326;
        public const int SMC_VP_ARRAYSIZE = 350;
        public const int SMC_VP_STEP0MS = 351;
        public const int SMC_AP_ARRAYSIZE = 375;
        public const int SMC_AP_STEP0MS = 376;
        /// <summary>
        /// TP uses 400 to 402 and AT uses 410. MCR and MCA then repeat the 25-step pair, with
        /// INVALID_VELACC_VALUES at 426 and 451; MCA adds 453.
        /// </summary>
        public const int SMC_TP_TRIGGEROCCUPIED = 400;
        public const int SMC_TP_COULDNT_SET_WINDOW = 401;
        public const int SMC_TP_COMM_ERROR = 402;
        public const int SMC_AT_TRIGGERNOTOCCUPIED = 410;
        public const int SMC_MCR_INVALID_VELACC_VALUES = 426;
        public const int SMC_MCR_INVALID_DIRECTION = 427;
        public const int SMC_MCA_INVALID_VELACC_VALUES = 451;
        public const int SMC_MCA_INVALID_DIRECTION = 452;
        public const int SMC_MCA_DIRECTION_NOT_APPLICABLE = 453;
        /// <summary>
        /// SDL takes 475 and 476; the next code is 600, so 477 to 599 are unassigned.
        /// </summary>
        public const int SMC_SDL_INVALID_AXIS_STATE = 475;
        public const int SMC_SDL_INVALID_VELACC_VALUES = 476;
        /// <summary>
        /// Cam codes begin at 600: CR takes 600 to 602, CI 625 to 629 and CB 640.
        /// </summary>
        public const int SMC_CR_NO_TAPPETS_IN_CAM = 600;
        public const int SMC_CR_TOO_MANY_TAPPETS = 601;
        public const int SMC_CR_MORE_THAN_32_ACCESSES = 602;
        public const int SMC_CI_NO_CAM_SELECTED = 625;
        public const int SMC_CI_MASTER_OUT_OF_SCALE = 626;
        public const int SMC_CI_RAMPIN_NEEDS_VELACC_VALUES = 627;
        public const int SMC_CI_SCALING_INCORRECT = 628;
        public const int SMC_CI_TOO_MANY_TAPPETS_PER_CYCLE = 629;
        public const int SMC_CB_NOT_IMPLEMENTED = 640;
        /// <summary>
        /// GI starts at 675 and PH at 725, fifty apart, and the numbers between them are unused.
        /// </summary>
        public const int SMC_GI_RATIO_DENOM = 675;
        public const int SMC_GI_INVALID_ACC = 676;
        public const int SMC_GI_INVALID_DEC = 677;
        public const int SMC_GI_MASTER_REGULATOR_CHANGED = 678;
        public const int SMC_GI_INVALID_JERK = 679;
        public const int SMC_PH_INVALID_VELACCDEC = 725;
        public const int SMC_PH_ROTARYAXIS_PERIOD0 = 726;
        /// <summary>
        /// 750 is the cam reference type check; 751 to 754 are four cam table range checks.
        /// </summary>
        public const int SMC_NO_CAM_REF_TYPE = 750;
        public const int SMC_CAM_TABLE_DOES_NOT_COVER_MASTER_SCALE = 751;
        public const int SMC_CAM_TABLE_EMPTY_MASTER_RANGE = 752;
        public const int SMC_CAM_TABLE_INVALID_MASTER_MINMAX = 753;
        public const int SMC_CAM_TABLE_INVALID_SLAVE_MINMAX = 754;
        /// <summary>
        /// GIP takes 775 to 777 and BC 800. QPROF follows at 825 to 831, with TG directly after it
        /// at 832.
        /// </summary>
        public const int SMC_GIP_MASTER_DIRECTION_CHANGE = 775;
        public const int SMC_GIP_SLAVE_REVERSAL_CANNOT_BE_AVOIDED = 776;
        public const int SMC_GIP_AVOID_REVERSAL_FOR_FINITE_AXIS = 777;
        public const int SMC_BC_BL_TOO_BIG = 800;
        public const int SMC_QPROF_DIVERGES = 825;
        public const int SMC_QPROF_INVALID_PARAMETER = 826;
        public const int SMC_QPROF_NO_RESULT = 827;
        public const int SMC_QPROF_INVALID_NEW_LBD = 828;
        public const int SMC_QPROF_BAD_NEGOTIATION = 829;
        public const int SMC_QPROF_INVALID_INTERVAL = 830;
        public const int SMC_QPROF_NOT_ENOUGH_PHASES = 831;
        public const int SMC_TG_INTERNAL_ERROR = 832;
        /// <summary>
        /// SRT takes 850 and 851, and SMT continues from 852 to 854 with no gap; 850 and 852 are
        /// both standstill or power-off checks.
        /// </summary>
        public const int SMC_SRT_NOT_STANDSTILL_OR_POWEROFF = 850;
        public const int SMC_SRT_INVALID_RAMPTYPE = 851;
        public const int SMC_SMT_NOT_STANDSTILL_OR_POWEROFF = 852;
        public const int SMC_SMT_INVALID_MOVEMENTTYPE_OR_POSITIONPERIOD = 853;
        public const int SMC_SMT_AXIS_NOT_VIRTUAL = 854;
        /// <summary>
        /// 1000 opens the thousands on its own; INT codes then run with no gaps from 1001 to 1014.
        /// </summary>
        public const int SMC_NO_LICENSE = 1000;
        public const int SMC_INT_VEL_ZERO = 1001;
        public const int SMC_INT_NO_STOP_AT_END = 1002;
        public const int SMC_INT_DATA_UNDERRUN = 1003;
        public const int SMC_INT_VEL_NONZERO_AT_STOP = 1004;
        public const int SMC_INT_TOO_MANY_RECURSIONS = 1005;
        public const int SMC_INT_NO_CHECKVELOCITIES = 1006;
        public const int SMC_INT_PATH_EXCEEDED = 1007;
        public const int SMC_INT_VEL_ACC_DEC_ZERO = 1008;
        public const int SMC_INT_DWIPOTIME_ZERO = 1009;
        public const int SMC_INT_JERK_NONPOSITIVE = 1010;
        public const int SMC_INT_QPROF_DIVERGES = 1011;
        public const int SMC_INT_INVLALID_VELOCITY_MODE = 1012;
        public const int SMC_INT_TOO_MANY_AXES_INTERPOLATED = 1013;
        public const int SMC_INT_DEGENERATE_SEGMENT = 1014;
        /// <summary>
        /// Small bands come next: INT2DIR at 1050 and 1051, XINT at 1070 and 1071, WAR at 1080 and
        /// 1081, then CV at 1100 and CA at 1120.
        /// </summary>
        public const int SMC_INT2DIR_BUFFER_TOO_SMALL = 1050;
        public const int SMC_INT2DIR_PATH_FITS_NOT_IN_QUEUE = 1051;
        public const int SMC_XINT_INVALID_DIRECTION = 1070;
        public const int SMC_XINT_NOINTERSECTION = 1071;
        public const int SMC_WAR_INT_OUTQUEUE_TOO_SMALL = 1080;
        public const int SMC_WAR_END_VELOCITIES_INCORRECT = 1081;
        public const int SMC_CV_ACC_DEC_VEL_NONPOSITIVE = 1100;
        public const int SMC_CA_INVALID_ACCDEC_VALUES = 1120;
        /// <summary>
        /// DEC codes run from 1200 to 1213 with no gaps; 1207 to 1209 pair the axis letters A with
        /// U, B with V and C with W, one code for each pair.
        /// </summary>
        public const int SMC_DEC_ACC_TOO_LITTLE = 1200;
        public const int SMC_DEC_RET_TOO_LITTLE = 1201;
        public const int SMC_DEC_OUTQUEUE_RAN_EMPTY = 1202;
        public const int SMC_DEC_JUMP_TO_UNKNOWN_LINE = 1203;
        public const int SMC_DEC_INVALID_SYNTAX = 1204;
        public const int SMC_DEC_3DMODE_OBJECT_NOT_SUPPORTED = 1205;
        public const int SMC_DEC_NEGATIVE_PERIOD = 1206;
        public const int SMC_DEC_DIMENSIONS_EXCLUSIVE_AU = 1207;
        public const int SMC_DEC_DIMENSIONS_EXCLUSIVE_BV = 1208;
        public const int SMC_DEC_DIMENSIONS_EXCLUSIVE_CW = 1209;
        public const int SMC_DEC_DCS_NOT_ALL_OF_ABC_GIVEN = 1210;
        public const int SMC_DEC_DCS_2D_NOT_IN_XY_PLANE = 1211;
        public const int SMC_DEC_CIRCLE_NON_UNIFORM_SCALING = 1212;
        public const int SMC_DEC_ROTATION_AFFECTS_SCALING = 1213;
        /// <summary>
        /// GCV takes 1300 to 1302; 1400 stands alone, and TRC follows at 1410 to 1412.
        /// </summary>
        public const int SMC_GCV_BUFFER_TOO_SMALL = 1300;
        public const int SMC_GCV_BUFFER_WRONG_TYPE = 1301;
        public const int SMC_GCV_UNKNOWN_IPO_LINE = 1302;
        public const int SMC_CNC_INTERNAL_ERROR = 1400;
        public const int SMC_TRC_G75_NOT_ALLOWED = 1410;
        public const int SMC_TRC_QUEUE_FULL_NON_CARTESIAN = 1411;
        public const int SMC_TRC_SPLINE3D_5_NOT_SUPPORTED = 1412;
        /// <summary>
        /// 1500 to 1502 check reference types, outqueue types and buffer alignment; 1600 is a mode
        /// check, and SAA takes 1700 and 1701.
        /// </summary>
        public const int SMC_NO_CNC_REF_TYPE = 1500;
        public const int SMC_NO_OUTQUEUE_TYPE = 1501;
        public const int SMC_GEOINFO_BUFFER_MISALIGNED = 1502;
        public const int SMC_3D_MODE_NOT_SUPPORTED = 1600;
        public const int SMC_SAA_SMOOTHAREA_TOO_LARGE = 1700;
        public const int SMC_SAA_SP_INVALID_INPUT = 1701;
        /// <summary>
        /// SA takes 1800 and 1801, OS 1820, and BSSP and BS share 1830 to 1832.
        /// </summary>
        public const int SMC_SA_QUEUE_NOT_IN_BUFFER = 1800;
        public const int SMC_SA_QUEUE_CHANGED_DURING_OP = 1801;
        public const int SMC_OS_INVALID_PARAMETER = 1820;
        public const int SMC_BSSP_IPO_NOT_ACTIVE = 1830;
        public const int SMC_BS_SAVEDPOS_NOT_REACHED = 1831;
        public const int SMC_BS_NO_POS_STORED = 1832;
        /// <summary>
        /// 1900 to 1950 hold a feature-flag code, SMB at 1901 to 1903, SMM at 1910 and a general
        /// invalid-parameter code at 1950.
        /// </summary>
        public const int SMC_INVALID_FEATURE_FLAG = 1900;
        public const int SMC_SMB_HFUN_NOT_SUPPORTED = 1901;
        public const int SMC_SMB_ONLY_3DMODE = 1902;
        public const int SMC_SMB_ERROR_COMPUTING_SPLINE = 1903;
        public const int SMC_SMM_INVALID_PARAM_NUMBER = 1910;
        public const int SMC_INVALID_PARAMETER = 1950;
        /// <summary>
        /// File-reading prefixes start at 2000. RNCQ repeats three RNCF suffixes exactly 50 higher:
        /// FILE_DOESNT_EXIST at 2000 and 2050, NO_BUFFER at 2001 and 2051, and BUFFER_TOO_SMALL at
        /// 2002 and 2052.
        /// </summary>
        public const int SMC_RNCF_FILE_DOESNT_EXIST = 2000;
        public const int SMC_RNCF_NO_BUFFER = 2001;
        public const int SMC_RNCF_BUFFER_TOO_SMALL = 2002;
        public const int SMC_RNCF_DATA_UNDERRUN = 2003;
        public const int SMC_RNCF_VAR_COULDNT_BE_REPLACED = 2004;
        public const int SMC_RNCF_NOT_VARLIST = 2005;
        public const int SMC_RNCF_NO_STRINGBUFFER = 2006;
        public const int SMC_RNCF_STRINGBUFFER_OVERRUN = 2007;
        public const int SMC_RNCQ_FILE_DOESNT_EXIST = 2050;
        public const int SMC_RNCQ_NO_BUFFER = 2051;
        public const int SMC_RNCQ_BUFFER_TOO_SMALL = 2052;
        public const int SMC_RNCQ_UNEXPECTED_EOF = 2053;
        /// <summary>
        /// ADL takes 2100 and 2101, and RCAM 2200 to 2204.
        /// </summary>
        public const int SMC_ADL_FILE_CANNOT_BE_OPENED = 2100;
        public const int SMC_ADL_BUFFER_OVERRUN = 2101;
        public const int SMC_RCAM_FILE_DOESNT_EXIST = 2200;
        public const int SMC_RCAM_TOO_MUCH_DATA = 2201;
        public const int SMC_RCAM_WRONG_COMPILE_TYPE = 2202;
        public const int SMC_RCAM_WRONG_VERSION = 2203;
        public const int SMC_RCAM_UNEXPECTED_EOF = 2204;
        /// <summary>
        /// WDPF starts at 3001, so 3000 itself is unassigned.
        /// </summary>
        public const int SMC_WDPF_CHANNEL_OCCUPIED = 3001;
        public const int SMC_WDPF_CANNOT_CREATE_FILE = 3002;
        public const int SMC_WDPF_ERROR_WHEN_READING_PARAMS = 3003;
        public const int SMC_WDPF_TIMEOUT_PREPARING_LIST = 3004;
        /// <summary>
        /// ENC takes 5000 to 5002 and PCCQ 10000 and 10001, with large unused ranges before each of
        /// them.
        /// </summary>
        public const int SMC_ENC_DENOM_ZERO = 5000;
        public const int SMC_ENC_AXISUSEDBYOTHERFB = 5001;
        public const int SMC_ENC_FILTER_DEPTH_INVALID = 5002;
        public const int SMC_PCCQ_POINTBUFFERTOOSMALL = 10000;
        public const int SMC_PCCQ_INPUTBUFFERFULLBUTNOTFINALIZED = 10001;
        /// <summary>
        /// Axis-group and move codes share 11000 to 11028; 11003 is not assigned, so the run jumps
        /// from 11002 to 11004.
        /// </summary>
        public const int SMC_AXIS_GROUP_WRONG_STATE = 11000;
        public const int SMC_AXIS_GROUP_TOO_MANY_AXES = 11001;
        public const int SMC_AXIS_GROUP_INVALID_DYNLIMITS = 11002;
        public const int SMC_AXIS_GROUP_INVALID_COORD_SYSTEM = 11004;
        public const int SMC_AXIS_GROUP_SINGLE_AXIS_ERROR = 11005;
        public const int SMC_MOVE_INVALID_BUFFER_MODE = 11006;
        public const int SMC_MOVE_INVALID_DYNAMIC_FACTOR = 11007;
        public const int SMC_MOVE_INVALID_DYNAMICS = 11008;
        public const int SMC_AXIS_GROUP_AXIS_NOT_PART_OF_GROUP = 11009;
        public const int SMC_AXIS_GROUP_NOT_SUPPORTED = 11010;
        public const int SMC_AXIS_GROUP_KINEMATICS_NOT_SET = 11011;
        public const int SMC_AXIS_GROUP_WRONG_NUMBER_OF_AXES = 11012;
        public const int SMC_AXIS_GROUP_INTERRUPTED_BY_SINGLE_AXIS = 11013;
        public const int SMC_AXIS_GROUP_FOLLOW_SETVALUES = 11014;
        public const int SMC_AXIS_GROUP_TOO_MANY_DEPENDENCIES = 11015;
        public const int SMC_AXIS_GROUP_MUTUAL_DEPENDENCY = 11016;
        public const int SMC_AXIS_GROUP_DEPENDENCY_IN_DIFFERENT_TASK = 11017;
        public const int SMC_AXIS_GROUP_AXIS_IN_DIFFERENT_TASK = 11018;
        public const int SMC_AXIS_GROUP_PCS_STILL_IN_USE = 11019;
        public const int SMC_AXIS_GROUP_CMD_ABORTED_DUE_TO_ERROR = 11020;
        public const int SMC_AXIS_GROUP_INVALID_PARAMETER = 11021;
        public const int SMC_AXIS_GROUP_UNSUPPORTED_RAMPTYPE = 11022;
        public const int SMC_MOVE_INVALID_TRANSITION_PARAMETER = 11023;
        public const int SMC_AXIS_GROUP_INTERNAL_ERROR = 11024;
        public const int SMC_AXIS_GROUP_CPTR_CANNOT_FOLLOW = 11025;
        public const int SMC_AXIS_GROUP_CONTINUE_WRONG_POSITION = 11026;
        public const int SMC_AXIS_GROUP_CONTINUE_BUFFER_TOO_SMALL = 11027;
        public const int SMC_AXIS_GROUP_CONTINUE_WRONG_CHECKSUM = 11028;
        /// <summary>
        /// KERNEL_PTP takes 11100 and 11101, and TRAFO takes 12000 to 12003.
        /// </summary>
        public const int SMC_KERNEL_PTP_INTERNAL_ERROR = 11100;
        public const int SMC_KERNEL_PTP_INVALID_TASKCYCLETIME = 11101;
        public const int SMC_TRAFO_INVALID_PARAMETERS = 12000;
        public const int SMC_TRAFO_INVALID_CONSTELLATION = 12001;
        public const int SMC_TRAFO_INVALID_COUPLING = 12002;
        public const int SMC_TRAFO_NOT_INITIALIZED = 12003;
        /// <summary>
        /// CP codes run from 12100 to 12133. 12122 sits inside this run although its name starts
        /// with AXIS_GROUP, so a range test over 12100 to 12133 includes it.
        /// </summary>
        public const int SMC_CP_CACHE_FULL = 12100;
        public const int SMC_CP_EVAL_ERROR = 12101;
        public const int SMC_CP_NON_CONTINUABLE_STATE = 12102;
        public const int SMC_CP_MAX_LENGTH_EXCEEDED = 12103;
        public const int SMC_CP_ACCELERATION_TOO_HIGH = 12104;
        public const int SMC_CP_MAX_ITERATIONS_EXCEEDED = 12105;
        public const int SMC_CP_NO_TRAJECTORY = 12106;
        public const int SMC_CP_OUT_QUEUE_FULL = 12107;
        public const int SMC_CP_QUEUE_UNDERRUN = 12108;
        public const int SMC_CP_INVALID_QUEUE = 12109;
        public const int SMC_CP_BLENDING_INTERNAL_ERROR = 12110;
        public const int SMC_CP_CIRCLE_COLLINEAR_POINTS = 12111;
        public const int SMC_CP_CIRCLE_CENTER_NOT_ON_BISECTOR = 12112;
        public const int SMC_CP_CIRCLE_RADIUS_ZERO = 12113;
        public const int SMC_CP_CIRCLE_DISTANCE_LARGER_THAN_DIAMETER = 12114;
        public const int SMC_CP_CIRCLE_START_AND_ENDPOINT_EQUAL = 12115;
        public const int SMC_CP_BLENDING_DEGENERATE_SPLINE = 12116;
        public const int SMC_CP_ELEMENT_TOO_SHORT = 12117;
        public const int SMC_CP_COULD_NOT_CUT_PATH = 12118;
        public const int SMC_CP_INVALID_ANGULAR_VEL_ACC = 12119;
        public const int SMC_CP_INVALID_ORIENTATION = 12120;
        public const int SMC_CP_TIME_BUDGET_EXCEEDED = 12121;
        public const int SMC_AXIS_GROUP_AXIS_LIMIT_VIOLATED = 12122;
        public const int SMC_CP_CONFIG_OF_STARTPOS_DIFFERS = 12123;
        public const int SMC_CP_CONFIG_OF_ENDPOS_DIFFERS = 12124;
        public const int SMC_CP_CONFIGS_DIFFER = 12125;
        public const int SMC_CP_BUS_TASK_NOT_CALLED = 12126;
        public const int SMC_CP_NO_ROOT_IN_INTERVAL_FOUND = 12127;
        public const int SMC_CP_KIN_DOES_NOT_SUPPORT_AXIS_ORIENTATION_IPO = 12128;
        public const int SMC_CP_AXIS_ORIENTATION_IPO_NOT_SUPPORTED_FOR_CPTR = 12129;
        public const int SMC_CP_INVALID_PATH_ELEM = 12130;
        public const int SMC_CP_TRANSITION_NOT_SMOOTH = 12131;
        public const int SMC_CP_AXIS_ORIENTATION_IPO_CONFIG_DIFFERS = 12132;
        /// <summary>
        /// 12133 is the highest code, so every value in this class lies between 0 and 12133.
        /// </summary>
        public const int SMC_CP_AXIS_ORIENTATION_IPO_OFFSET2_NOT_IMPLEMENTED = 12133;
    }
}
