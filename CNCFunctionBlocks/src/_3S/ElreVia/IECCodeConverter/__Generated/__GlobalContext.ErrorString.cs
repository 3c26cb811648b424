using System;
using System.Collections.Generic;
using System.Text;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext
    {
        #region SMC_Sm3Error_Smc_ErrorString
        public partial class __Sm3error
        {
            /// <summary>
            /// Father : SMC_Sm3Error
            /// </summary>
            public __IecString Smc_errorstring(
                int errorid, 
                short language,
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
            {
                // Every message is moved into this one buffer of capacity 100. If language is
                // neither 0 nor 1, both switches are skipped and this buffer is returned with no
                // message moved into it.
                __IecString errorstring = new __IecString(100);

                // Languages are chosen by separate if statements, not else-if. Only one can match
                // because the two values differ. A new language needs its own block with its own
                // default case.
                if (language == 0/*ENGLISH*/)
                {
                    switch (errorid)
                    {
                        case 1: // (* General communication error *)	
                            {
                                errorstring.__MOVE(new __IecString(100, "general communication error"));
                            }
                            break;
                        case 2: // (* Axis error *)
                            {
                                errorstring.__MOVE(new __IecString(100, "axis error"));
                            }
                            break;
                        case 3: // (* Fieldbus lost synchronicity. Probably the nodes cycle time differs from the busses cycle time *)
                            {
                                errorstring.__MOVE(new __IecString(100, "fieldbus lost synchronicity"));
                            }
                            break;
                        case 10: // (* target position exceeds permitted range *)
                            {
                                errorstring.__MOVE(new __IecString(100, "software limits exceeded"));
                            }
                            break;
                        case 11: // (* axis must not move beyond +/- endswitch *)
                            {
                                errorstring.__MOVE(new __IecString(100, "hardware limits exceeded"));
                            }
                            break;
                        case 12: // (* Linear scaled Axis out of range *)
                            {
                                errorstring.__MOVE(new __IecString(100, "linear scaled Axis out of range"));
                            }
                            break;
                        case 13:	// (* halt or quickstop is unsupported command for FB*)
                            {
                                errorstring.__MOVE(new __IecString(100, "halt or quickstop is unsupported"));
                            }
                            break;
                        case 14:	// (* Voltage on drive fell and is still missing *)
                            {
                                errorstring.__MOVE(new __IecString(100, "voltage disbaled"));
                            }
                            break;
                        case 15: // (* irregular actual position received *)
                            {
                                errorstring.__MOVE(new __IecString(100, "irregular actual position received"));
                            }
                            break;
                        case 16: // (* position lag error *)
                            {
                                errorstring.__MOVE(new __IecString(100, "position lag error"));
                            }
                            break;
                        case 17: // (* homing error reported by axis. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "homing error reported by axis"));
                            }
                            break;
                        case 18: // (* A problem with the license occurred *)
                            {
                                errorstring.__MOVE(new __IecString(100, "A problem with the license occurred"));
                            }
                            break;
                        case 20: // (* controller not set or brake set (depends on drive) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "regulator or start not set"));
                            }
                            break;
                        case 21: // * (drive is in wrong controller mode for this command) */
                            {
                                errorstring.__MOVE(new __IecString(100, "drive is in wrong controller mode for this command"));
                            }
                            break;
                        case 25: //(* Command not valid on logical axes *)
                            {
                                errorstring.__MOVE(new __IecString(100, "command not valid on logical axes"));
                            }
                            break;
                        case 30: // (* motion generating FB wasn't called at least for more than one cycle *)	
                            {
                                errorstring.__MOVE(new __IecString(100, "motion generating FB wasn't called for at least one cycle"));
                            }
                            break;
                        case 31: // (* Axis variable is not of type AXIS_REF *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Axis variable is not an AXIS_REF structure"));
                            }
                            break;
                        case 32: // (* Axis variable changed during operation *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Axis variable changed during operation"));
                            }
                            break;
                        case 33: // (* axis got disabled during movement *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Axis was disabled during movement"));
                            }
                            break;
                        case 34: // (* Axis wasn't ready for motion when command started *)	
                            {
                                errorstring.__MOVE(new __IecString(100, "Axis wasn't ready for motion when command started"));
                            }
                            break;
                        case 35: // (* Axis error during movement. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Axis error during movement"));
                            }
                            break;
                        case 51: // (* hardware limit switches must not be ignored in this homing mode *)
                            {
                                errorstring.__MOVE(new __IecString(100, "this homing mode needs the hardware limits"));
                            }
                            break;
                        case 60: // (* no free handle to manage file *)
                            {
                                errorstring.__MOVE(new __IecString(100, "no free handle to manage file"));
                            }
                            break;
                        case 70: // (* wrong control mode *)
                            {
                                errorstring.__MOVE(new __IecString(100, "controller mode not supported"));
                            }
                            break;
                        case 71: // (* wrong axis state *)
                            {
                                errorstring.__MOVE(new __IecString(100, "switching controller mode not supported in this axis state"));
                            }
                            break;
                        case 72: // (* SMC_SetControllerMode has been interrupted by MC_Stop or errorstop. Waiting for MC_Stop no longer done. No beckhoff error independent from resulting state of axis. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "SMC_SetControllerMode has been interrupted by MC_Stop or errorstop"));
                            }
                            break;
                        case 75: // (* axis is in wrong control mode for this operation *)
                            {
                                errorstring.__MOVE(new __IecString(100, "wrong controller mode"));
                            }
                            break;
                        case 80: // (* error when reinitialising drive *)
                            {
                                errorstring.__MOVE(new __IecString(100, "error during reinitialization of drive"));
                            }
                            break;
                        case 81: // (* Drive not yet initialised when reinit was issued. That is the module implementing SMC_ReinitAxis hasn't yet copied the initialisation data to the preparation buffer. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Drive not yet initialized when reinit was issued"));
                            }
                            break;
                        case 85: // (* command not supported for this axis type *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Not supported for virtual or logical axis"));
                            }
                            break;
                        case 86: // (* number of bits of the absolute encoder is wrong *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Number of absolute bits invalid"));
                            }
                            break;
                        case 90: // (* invalid parameters *)
                            {
                                errorstring.__MOVE(new __IecString(100, "invalid (zero) parameters"));
                            }
                            break;
                        case 91: // (* don't try this when drive has power on. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "drive powered"));
                            }
                            break;
                        case 92: // (* Setting modulo period failed *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Modulo period invalid (<= 0 or > half bus bandwidth)"));
                            }
                            break;
                        case 93: // (* Setting modulo period failed * The modulo period in increments is not integral but bModuloDoneByDrive is set. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The modulo period in increments is not integral but bModuloDoneByDrive is set"));
                            }
                            break;
                        case 110:
                            {
                                errorstring.__MOVE(new __IecString(100, "cycle time not set in axis(fCycleTime)"));
                            }
                            break;
                        case 120: // (* no error to be reset *)
                            {
                                errorstring.__MOVE(new __IecString(100, "no error to be resetted"));
                            }
                            break;
                        case 121: // (* drive didn't answer *)
                            {
                                errorstring.__MOVE(new __IecString(100, "drive doesn't answer"));
                            }
                            break;
                        case 122: // (* error wasn't resettable *)
                            {
                                errorstring.__MOVE(new __IecString(100, "error wasn't resettable"));
                            }
                            break;
                        case 123: // (* SST: TGSError_No_Comm *)
                            {
                                // This English text mentions a cycle count. The German text for
                                // 123 does not, so the two languages are not literal translations.
                                errorstring.__MOVE(new __IecString(100, "drive doesn't answer after 2000 cycles"));
                            }
                            break;
                        case 130: // (* parameter not unknown *)
                            {
                                errorstring.__MOVE(new __IecString(100, "parameter unknown"));
                            }
                            break;
                        case 131: // (* drive didn't answer *)
                            {
                                errorstring.__MOVE(new __IecString(100, "drive doesn't answer"));
                            }
                            break;
                        // Codes 132 and 142 share a message. The German table groups them the same
                        // way.
                        case 132:  // (* parameter was not mapped on axis parameter *)
                        case 142:  // (* parameter was not mapped on axis parameter *)
                            {
                                errorstring.__MOVE(new __IecString(100, "parameter not mapped to drive parameter"));
                            }
                            break;
                        // Codes 133 and 143 share a message. In the German switch this pair comes
                        // after 140 and 141. The order of cases in a switch does not change which
                        // text is chosen.
                        case 133:  // (* could convert parameter between Beckhoff drive and PLC. Probably unit not implemented. *)
                        case 143:  // (* could convert parameter between Beckhoff drive and PLC. Probably unit not implemented. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "could not convert parameter value between drive and PLC"));
                            }
                            break;
                        case 140: // (* parameter unknown, or read-only *)
                            {
                                errorstring.__MOVE(new __IecString(100, "parameter unknown or read only"));
                            }
                            break;
                        case 141: // (* drive didn't accept value *)
                            {
                                errorstring.__MOVE(new __IecString(100, "drive doesn't accept value"));
                            }
                            break;
                        case 170: // (* drive wasn't at standstill when starting homing *)
                            {
                                errorstring.__MOVE(new __IecString(100, "drive wasn't at standstill when starting homing"));
                            }
                            break;
                        case 171: // (* drive didn't start homing *)
                            {
                                errorstring.__MOVE(new __IecString(100, "drive didn't start homing"));
                            }
                            break;
                        case 172: // (* drive didn't reply, when homing was done *)
                            {
                                errorstring.__MOVE(new __IecString(100, "drive didn't reply, when homing was done"));
                            }
                            break;
                        case 173: // (* error when stopping after homing, maybe forgotten to set deceleration *)
                            {
                                errorstring.__MOVE(new __IecString(100, "error when stopping after homing. MaxDeceleration set?"));
                            }
                            break;
                        case 174: // (* Drive is in errorstop *)
                            {
                                errorstring.__MOVE(new __IecString(100, "axis is in errorstop"));
                            }
                            break;
                        case 180: // (* unknown error when stopping *)
                            {
                                errorstring.__MOVE(new __IecString(100, "unknown error when stopping"));
                            }
                            break;
                        // Codes 183 and 174 produce the same text. Searching by message alone
                        // cannot tell them apart.
                        case 183: // (* axis is in errorstop *)
                            {
                                errorstring.__MOVE(new __IecString(100, "axis is in errorstop"));
                            }
                            break;
                        case 184: // (* the axis is controlled by another instance of MC_Stop which wasn't called. Done when called or really aborted should be set forever. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "the instance of MC_Stop that is blocking the axis, wasn't called"));
                            }
                            break;
                        case 185: // (* Cannot interrupt an ongoing MC_Stop. Please call MC_Stop again with Execute := TRUE. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Cannot interrupt an ongoing MC_Stop"));
                            }
                            break;
                        case 200:
                            {
                                errorstring.__MOVE(new __IecString(100, "Could not determine task interval"));
                            }
                            break;
                        // These codes from different function blocks share one message. C# forbids
                        // the same case value twice in one switch, so a code listed here must not
                        // be given its own case elsewhere.
                        case 201: // (* velocity, acceleration, deceleration or jerk values are invalid *)
                        case 181:
                        case 251:
                        case 301:
                        case 50:
                        case 725:
                        case 426:
                        case 451:
                        case 476:
                            {
                                errorstring.__MOVE(new __IecString(100, "invalid velocity, acceleration, deceleration or jerk values"));
                            }
                            break;
                        // Direction-input codes from several blocks map to one text. The order of
                        // labels inside a group has no effect.
                        case 182: //  (* direction input has invalid value *)
                        case 202:
                        case 227:
                        case 252:
                        case 277:
                        case 302:
                        case 427:
                        case 452:
                        case 453:
                        case 1070:
                            {
                                errorstring.__MOVE(new __IecString(100, "Direction input has an invalid value"));
                            }
                            break;
                        // This gives the same text as the grouped case above but is kept as its
                        // own label. Moving 226 into that group would not change the result.
                        case 226: // (* velocity, acceleration, deceleration or jerk values are invalid *)
                            {
                                errorstring.__MOVE(new __IecString(100, "invalid velocity, acceleration, deceleration or jerk values"));
                            }
                            break;
                        // This gives the same text as the velocity group, as 226 does.
                        case 276: // (* velocity, acceleration, deceleration or jerk values are invalid *)
                            {
                                errorstring.__MOVE(new __IecString(100, "invalid velocity, acceleration, deceleration or jerk values"));
                            }
                            break;
                        case 278: // (* An active mvt-FB is called after MC_MoveSuperImposed *)
                            {
                                errorstring.__MOVE(new __IecString(100, "An active mvt-FB is called after MC_MoveSuperImposed"));
                            }
                            break;
                        case 300: // (* logical axis, but no underlying axis found *)
                            {
                                errorstring.__MOVE(new __IecString(100, "No underlying real axis found for logical axis"));
                            }
                            break;
                        // The 325/350/375 and 326/351/376 pairs reuse the same two texts for
                        // different blocks.
                        case 325: //  (* MC_TrackConveyorBelt *)
                            {
                                errorstring.__MOVE(new __IecString(100, "wrong array size"));
                            }
                            break;
                        case 326: //  (* MC_TrackConveyorBelt *)
                            {
                                errorstring.__MOVE(new __IecString(100, "segment with 0ms"));
                            }
                            break;
                        case 350: //  (* MC_TrackConveyorDisc *)
                            {
                                errorstring.__MOVE(new __IecString(100, "wrong array size"));
                            }
                            break;
                        case 351: //  (* MC_TrackConveyorDisc *)
                            {
                                errorstring.__MOVE(new __IecString(100, "segment with 0ms"));
                            }
                            break;
                        case 375: //  (* MC_TouchProbe *)
                            {
                                errorstring.__MOVE(new __IecString(100, "wrong array size"));
                            }
                            break;
                        case 376: //  (* MC_TouchProbe *)
                            {
                                errorstring.__MOVE(new __IecString(100, "segment with 0ms"));
                            }
                            break;
                        case 400: // (* trigger input occupied at present *)
                            {
                                errorstring.__MOVE(new __IecString(100, "trigger input occupied at present"));
                            }
                            break;
                        case 401: // (* trigger window couldn't be set *)
                            {
                                errorstring.__MOVE(new __IecString(100, "trigger window couldn't be set"));
                            }
                            break;
                        case 402: // (* communication error *)
                            {
                                errorstring.__MOVE(new __IecString(100, "communication error"));
                            }
                            break;
                        case 410: // (* trigger input is not occupied *)
                            {
                                errorstring.__MOVE(new __IecString(100, "trigger input not occupied at present"));
                            }
                            break;
                        case 475: // * (SMC_ChangeDynamicLimits may only be called in state standstill or power_off *)
                            {
                                errorstring.__MOVE(new __IecString(100, "SMC_ChangeDynamicLimits may only be called in state standstill or power_off"));
                            }
                            break;
                        case 600: // (* there are no tappets on the cam planning table *)
                            {
                                errorstring.__MOVE(new __IecString(100, "cam doesn't own any tappets"));
                            }
                            break;
                        case 601: // (* each cam can own up to SMC_MC_LIB_MAXTAPPETS tappets *)
                            {
                                errorstring.__MOVE(new __IecString(100, "cam owns more than the max number of tappets"));
                            }
                            break;
                        case 625: // (* there isn't any cam selected *)
                            {
                                errorstring.__MOVE(new __IecString(100, "no cam selected"));
                            }
                            break;
                        case 626: // (* the master position exceeds the valid master range *)
                            {
                                errorstring.__MOVE(new __IecString(100, "master exceeded cam master scale "));
                            }
                            break;
                        case 627: // (* the FB was started with cam_in start_mode and velocity/acceleration and/or deceleration are zero *)
                            {
                                errorstring.__MOVE(new __IecString(100, "for cam_in start mode, velocity and acc/deceleration must be defined "));
                            }
                            break;
                        case 628: // (* the scaling variables wks.fEditor and/or wks.TableMasterMin/Max don't have correct values *)
                            {
                                errorstring.__MOVE(new __IecString(100, "scaling variables fEditor/TableMasterMin/Max incorrect"));
                            }
                            break;
                        case 629: // (* a table can own a maximum of SMC_MC_LIB_MAXTAPPETS. It can happen that SMC_MC_LIB_MAXTAPPETS + 1 tappets become active one cycle. Two will turn on and one off. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Too many tappets became active during one cycle"));
                            }
                            break;
                        case 640: // (* MC_CamSlaveDistancePhasing *)
                            {
                                errorstring.__MOVE(new __IecString(100, "this FB is only implemented for XYVA type"));
                            }
                            break;
                        // Code 602 sits among the 6xx codes out of numeric order. Position in a
                        // switch is irrelevant, but keep this in mind when checking for gaps.
                        case 602: // * (* up to 32 different MC_CAM_REF's at the same time allowed per update *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "more than 32 accesses on one CAM_REF"));
                            }
                            break;
                        case 675: // * (divider equals 0 *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "denominator equals zero"));
                            }
                            break;
                        case 676: // * (Invalid acceleration value *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "invalid acceleration value"));
                            }
                            break;
                        case 677: // * (Invalid deceleration value *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "invalid deceleration value"));
                            }
                            break;
                        case 678: // * (master switched on/off during clutching *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "master axis disabled or enabled"));
                            }
                            break;
                        case 679: // * (Invalid jerk value *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Invalid jerk value"));
                            }
                            break;
                        case 775: // * (master reversed during clutching *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Master has changed the direction while clutching"));
                            }
                            break;
                        case 776: // * (Slave axis reversal cannot be avoided *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Input AvoidReversal is set, but slave reversal cannot be avoided"));
                            }
                            break;
                        case 777: // * (avoid reversal screwed up by finite slave axis *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Input AvoidReversal must not be set for finite slave axes"));
                            }
                            break;
                        case 726: //(* Rotary axis with position period 0 is not allowed *)
                            {
                                errorstring.__MOVE(new __IecString(100, "rotary axis with position period 0"));
                            }
                            break;
                        case 750: //(* CamTable input is no MC_CAM_REF TYPE *)
                            {
                                errorstring.__MOVE(new __IecString(100, "CamTable input is no MC_CAM_REF TYPE"));
                            }
                            break;
                        case 751: //(* CamTable data area is smaller than the master area given in the header *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Cam data table does not cover master area defined in header"));
                            }
                            break;
                        case 752: //(* CamTable data area is of null size *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Cam data table has empty master range"));
                            }
                            break;
                        case 753: //(* invalid master max-, min-values *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Cam data master has invalid max-, min-values"));
                            }
                            break;
                        case 754: //(* invalid slave max-, min-values *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Cam data slave has invalid max-, min-values"));
                            }
                            break;
                        case 800: // (* non-plausible backlash input value *)
                            {
                                errorstring.__MOVE(new __IecString(100, "backlash is too large in comparison to position period"));
                            }
                            break;
                        case 825: // (* In Trajectory generation: FindExtremaInChi calculation diverges *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Internal error in trajectory generation: computation diverges"));
                            }
                            break;
                        case 826: // (* In Trajectory generation: Internal ASSERT is wrong *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Internal error in trajectory generation: invalid parameter"));
                            }
                            break;
                        case 827: // (* In Trajectory generation: no result  In FindExtremaInChi or TrajToTj*)
                            {
                                errorstring.__MOVE(new __IecString(100, "Internal error in trajectory generation: axis-calculation without result"));
                            }
                            break;
                        case 828:	// (* In Trajectory generation: inner lower bound decreases  In FindExtremaInChi*)
                            {
                                errorstring.__MOVE(new __IecString(100, "Internal error in trajectory generation: lower bound duration would decrease"));
                            }
                            break;
                        case 829: // (* In Trajectory generation: no common duration found  In FindCommonExtrema*)
                            {
                                errorstring.__MOVE(new __IecString(100, "Internal error in trajectory generation: the involved axes do not find a common duration"));
                            }
                            break;
                        case 830: // (* In Trajectory generation: result interval invalid   * GeometricFit / TrajToTj / FindExtremaInChi / FindCommonExtrema *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Internal error in trajectory generation: invalid result interval"));
                            }
                            break;
                        case 831: // (* In Trajectory generation: Free phases exhausted   * Sst623Warning *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Generating the quadratic velocity profile needs more SMC_DCA_PHASEs."));
                            }
                            break;
                        case 832: // * (* PlanningModule_Planning_Calc must not be called outside of a task *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Internal error in trajectory generation"));
                            }
                            break;
                        // Codes 850 and 852 deliberately give the same text.
                        case 850:	// (* Axis is not in state standstill or power_off. Image of errorcodes is not determined. *)
                        case 852:	// (* Axis is not in state standstill or power_off. Image of errorcodes is not determined. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Axis is not in state standstill or power_off"));
                            }
                            break;
                        case 851: // (* SMC_TIME_RAMP_TYPE is not valid. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Invalid ramp type"));
                            }
                            break;
                        case 853:	// (* SMC_AXIS_TYPE_TIME or fPositionPeriod <= 0.0 *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Invalid movement type or non-positive position period."));
                            }
                            break;
                        case 854: // (* Axistype is not virtual. The Axis should have been deleted already. *)	
                            {
                                errorstring.__MOVE(new __IecString(100, "Axis is not virtual"));
                            }
                            break;
                        case 1000: // (* license is missing. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "license is missing. abort."));
                            }
                            break;
                        case 1001: // (* set velocity of path equals zero *)
                            {
                                errorstring.__MOVE(new __IecString(100, "set velocity of path equals zero"));
                            }
                            break;
                        case 1002: // (* last way object of path has end velocity <>0 *)
                            {
                                errorstring.__MOVE(new __IecString(100, "last way object of path has end velocity <>0"));
                            }
                            break;
                        case 1003: // (* FIFO empty during interpolation (data underrun) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "DataIn empty during interpolation (data underrun)"));
                            }
                            break;
                        case 1004: // (* V(P[i])>0.0 a the end of a way object *)
                            {
                                errorstring.__MOVE(new __IecString(100, "velocity at corner more than zero"));
                            }
                            break;
                        case 1005: // (* function calls each other in an infinite loop *)
                            {
                                errorstring.__MOVE(new __IecString(100, "internal error: too many recursions"));
                            }
                            break;
                        case 1006: // (* poqDataIn wasn't generated by SMC_CheckVelocities *)
                            {
                                errorstring.__MOVE(new __IecString(100, "poqDataIn wasn't generated by SMC_CheckVelocities"));
                            }
                            break;
                        case 1007: // (* one of the vectors indexes got less than zero *)
                            {
                                errorstring.__MOVE(new __IecString(100, "internal error: path exceeded"));
                            }
                            break;
                        case 1008: // (* velicity, acceleration or deceleration equals zero *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Velocity or acceleration or deceleration is zero"));
                            }
                            break;
                        case 1009: // (* dwIpoTime was 0 *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Input dwIpoTime is 0. Should be cycletime in µs."));
                            }
                            break;
                        case 1010: // (* dJerkMax was <= 0 although the quadratic velocity mode is needed *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Input dJerkMax is not positive and the quadratic velocity mode is used."));
                            }
                            break;
                        case 1011: // (* setjmp/longjmp stuff goes wrong *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Computation of the quadratic velocity profile does not converge."));
                            }
                            break;
                        case 1012: // (* iVelMode valid but Corner Velocity is -1 *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Input iVelMode: invalid mode."));
                            }
                            break;
                        case 1013: // (* calculation of velocity reached number of loops *   * constant is defined in config file *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Too many axes are being interpolated simultaneously."));
                            }
                            break;
                        case 1014: // (* element length is zero, next is last (null-pointer) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The segment is numerically degenerate: it is very short and at the end of the queue."));
                            }
                            break;
                        case 1050: // * (poqDataIn.uiWayObjects is to low) */
                            {
                                errorstring.__MOVE(new __IecString(100, "buffer size too small for poqDataIn"));
                            }
                            break;
                        case 1051: // (* path end reached uiWayObjects for break statement *)
                            {
                                errorstring.__MOVE(new __IecString(100, "path fits not completly in poqDataIn"));
                            }
                            break;
                        case 1071: // (* position can't be found on path *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Could not determine position on CNC path for the given x-position"));
                            }
                            break;
                        // Codes 1100 and 1120 produce the same wording as the velocity group,
                        // except for a comma before "or jerk".
                        case 1100: // * (one of the given values is negative  range *) */
                        case 1120: // * (walk over queue found bad values  range *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "invalid velocity, acceleration, deceleration, or jerk values"));
                            }
                            break;
                        case 1200: // (* Acceleration too small *)
                            {
                                errorstring.__MOVE(new __IecString(100, "acceleration too small"));
                            }
                            break;
                        case 1201: // (* Deceleration too small *)
                            {
                                errorstring.__MOVE(new __IecString(100, "deceleration too small"));
                            }
                            break;
                        case 1202: // (* OutQueue underrun *)
                            {
                                errorstring.__MOVE(new __IecString(100, "OutQueue ran empty. Call FB more often"));
                            }
                            break;
                        case 1203: // (* SMC_CNC *  (* Jump (G20) to unkown line *  *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Jump (G20) to unkown line"));
                            }
                            break;
                        case 1204:
                            {
                                errorstring.__MOVE(new __IecString(100, "Syntax invalid"));
                            }
                            break;
                        case 1205: // (* Object type not supported in 3D mode *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Object type not supported in 3D mode"));
                            }
                            break;
                        case 1206: // (* Modulo axis without way (Period = -1) and thus impossible to calculate for 3D interpolation *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Period of modulo axis may not be negative"));
                            }
                            break;
                        case 1207: // (* Interpolating A and U, or defined both Periods (PA, PU) of both Axes A and U *)
                            {
                                errorstring.__MOVE(new __IecString(100, "A and U exclusive for interpolation. Do not specify periods (PA, PU) for both."));
                            }
                            break;
                        case 1208: // (* Interpolating B and V, or defined both Periods (PB, PV) of both Axes B and V *)
                            {
                                errorstring.__MOVE(new __IecString(100, "B and V exclusive for interpolation. Do not specify periods (PB, PV) for both."));
                            }
                            break;
                        case 1209: // (* Interpolating C and W, or defined both Periods (PC, PW) of both Axes C and W*)
                            {
                                errorstring.__MOVE(new __IecString(100, "C and W exclusive for interpolation. Do not specify periods (PC, PW) for both."));
                            }
                            break;
                        case 1210: // (* Interpolating in 4-D or 5-D, but values for A, B, C not given completly *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Either all of A,B,C or none must be given."));
                            }
                            break;
                        case 1211: // (* Z-axis of decoder CS is not equal to Z-axis of Machine CS *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The z-axis of the decoder CS must be equal to the z-axis of the machine CS."));
                            }
                            break;
                        case 1212: // (* non-uniforme scaling in circle definition plane *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Non-uniform scaling in the circle definition plane."));
                            }
                            break;
                        case 1213: // (* new DCS non-orthogonal, because non_uniform scale and non-orthogonal G19Plane and relative rotation of the DCS (G55) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "DCS not orthogonal any more, because of non-uniform scaling and relative rotation of the DCS (G55)."));
                            }
                            break;
                        case 1300: //(* buffer too small *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Buffer is too small"));
                            }
                            break;
                        case 1301: //(* wrong type of pointer (not STObjectInfo) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Buffer has wrong type (not SMC_GCODEVIEWER_DATA)"));
                            }
                            break;
                        case 1302: //(* line number from ipo not found in codebase *)
                            {
                                errorstring.__MOVE(new __IecString(100, "line number from ipo not found in Buffer"));
                            }
                            break;
                        case 1400: //(* Database error: Orientation interpolation of axes belonging to other PCS than PCS[pcs] *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Internal error"));
                            }
                            break;
                        case 1410: //(* G75 *)
                            {
                                errorstring.__MOVE(new __IecString(100, "G75 not supported during tool radius correction"));
                            }
                            break;
                        case 1411: //(* Non-cartesian elements may cause path errors *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The in-queue is full with non-cartesian elements. Do not know how to proceed."));
                            }
                            break;
                        case 1412: //(* SPLINE3D_5 cannot be combined with tool radius correction *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Tool radius correction does not support movement type SPLINE3D_5."));
                            }
                            break;
                        case 1500:		// (* input CNC_REF is not of type SMC_CNC_REF *)
                            {
                                errorstring.__MOVE(new __IecString(100, "input is no SMC_CNC_REF structure"));
                            }
                            break;
                        case 1501:		// (* OutQueue input is not of type SMC_OUTQUEUE *)
                            {
                                errorstring.__MOVE(new __IecString(100, "OutQueue input is no SMC_OUTQUEUE structure"));
                            }
                            break;
                        case 1502:		// (* wrong alignment of buffer hosting GeoInfo objects *)
                            {
                                errorstring.__MOVE(new __IecString(100, "buffer hosting GeoInfo objects is misaligned"));
                            }
                            break;
                        case 1600:	// (* Function block must not be called in 3D mode *)
                            {
                                errorstring.__MOVE(new __IecString(100, "this FB doesn't run in 3D Mode"));
                            }
                            break;
                        case 1700:	// (* path segment to be sommthed too big *)
                            {
                                errorstring.__MOVE(new __IecString(100, "the path segment to be smoothed doesn't fit into buffer"));
                            }
                            break;
                        case 1701:	// (* dSplitPar not in range 0 .. 1 *)
                            {
                                errorstring.__MOVE(new __IecString(100, "the input dSmoothingPart must be between 0 and 1"));
                            }
                            break;
                        case 1800:	// (* not all objects contained in OutQueue *)
                            {
                                errorstring.__MOVE(new __IecString(100, "the OutQueue data structure doesn't contain the complete path"));
                            }
                            break;
                        case 1801:	// (* Path dataset changed during call *)
                            {
                                errorstring.__MOVE(new __IecString(100, "the OutQueue data structure changed while this FB is active"));
                            }
                            break;
                        case 1820: //(* value of dSplittingParameter is wrong *)
                            {
                                errorstring.__MOVE(new __IecString(100, "invalid input value in dSplittingParameter"));
                            }
                            break;
                        case 1830: //(* interpolator belonging to this instance is inactive, no rewind possible (position not stored) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "interpolator instance inactive. No position stored"));
                            }
                            break;
                        case 1831: //(* stored position not found. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "stored position not found. Path not equal?"));
                            }
                            break;
                        case 1832: //(* the epos has no valid content *)
                            {
                                errorstring.__MOVE(new __IecString(100, "no position has been stored in ePos"));
                            }
                            break;
                        case 1900: //(* wFeatureFlags does not validate in range *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Feature flag must be in the range {1, .., 31}"));
                            }
                            break;
                        case 1901: //(* h-function in way segment, but not supported by this block (implemented for movement type SPLINE3D_5 only) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Function block does not support h-functions"));
                            }
                            break;
                        case 1902: //(* not within 3D mode *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Function block only works in 3D-Mode"));
                            }
                            break;
                        case 1903: //(* error from the spline library *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Internal error computing the spline"));
                            }
                            break;
                        case 1910: //(* wAdditionalParameter out of range *)
                            {
                                errorstring.__MOVE(new __IecString(100, "wAdditionalParameter too big"));
                            }
                            break;
                        case 1950: //(* Value of one input is invalid. Debug output includes name of the variable. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The value of one of the inputs is invalid."));
                            }
                            break;
                        case 2000: //(* file couldn't be found *)
                            {
                                errorstring.__MOVE(new __IecString(100, "file couldn't be found"));
                            }
                            break;
                        case 2001: //(* mem-area to fill wasn't given *)
                            {
                                errorstring.__MOVE(new __IecString(100, "no buffer defined"));
                            }
                            break;
                        case 2002: //(* mem-size was too small. Increase. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "buffer too small"));
                            }
                            break;
                        case 2003: //(* FB wasn't called often enough *)
                            {
                                errorstring.__MOVE(new __IecString(100, "data underrun; FB is called too seldom"));
                            }
                            break;
                        case 2004: //(* variable couldn't be replaced, couldn't be found in the list *)
                            {
                                errorstring.__MOVE(new __IecString(100, "variable couldn't be replaced"));
                            }
                            break;
                        case 2005: //(* wrong type of pointer given *)
                            {
                                errorstring.__MOVE(new __IecString(100, "pvl input doesn't have type SMC_VARLIST"));
                            }
                            break;
                        case 2006: //	SMC_StrInsert (* pointer lpsBufferIn has not been initialised *)
                            {
                                errorstring.__MOVE(new __IecString(100, "pInternStringBuffer input is not set or has not type SMC_StringBuffer"));
                            }
                            break;
                        case 2007: //	SMC_StrInsert (* pointer lpsBufferIn has not been initialised *)
                            {
                                errorstring.__MOVE(new __IecString(100, "more strings in CNC file than pInternStringBuffer can store"));
                            }
                            break;
                        // Codes 2000, 2050 and 2200 share the text "file couldn't be found". Only
                        // the numeric code tells the source apart.
                        case 2050: //(* file couldn't be found *)
                            {
                                errorstring.__MOVE(new __IecString(100, "file couldn't be found"));
                            }
                            break;
                        case 2051: //	SMC_File_CNC_GetSize? (* mem-area to fill wasn't given *)
                            {
                                errorstring.__MOVE(new __IecString(100, "no buffer defined"));
                            }
                            break;
                        case 2052: //	SMC_File_CNC_GetSize? 	(* mem-size was too small. Increase. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "buffer too small; OutQueue size in CNC-Editor was larger"));
                            }
                            break;
                        case 2053: //	SMC_File_CNC_GetSize? 	(* mem-size was too small. Increase. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "unexpected end of file"));
                            }
                            break;
                        case 2100: //(* file couldn't be opened *)
                            {
                                errorstring.__MOVE(new __IecString(100, "file couldn't be opened"));
                            }
                            break;
                        case 2101: //(* odd and even buffers were overwritten before data could be written(done in )WriteToFile) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "buffer overrun; call WriteToFile more often"));
                            }
                            break;
                        case 2200: //(* file couldn't be found *)
                            {
                                errorstring.__MOVE(new __IecString(100, "file couldn't be found"));
                            }
                            break;
                        case 2201: //(* too much data to be put in too little array SMC_MAX_CAM_POINTS[% *)
                            {
                                errorstring.__MOVE(new __IecString(100, "CAM file includes too much data"));
                            }
                            break;
                        case 2202: //(* cam file was created with opposite options for "machine" ans "virtual machine" *)
                            {
                                errorstring.__MOVE(new __IecString(100, "CAM file has wrong compile type"));
                            }
                            break;
                        case 2203: //(* cam file was created with another version of the NCCOMPILER. *   * e.g. It was created with a file from the deliverance in october, and should be read by ElreVia libs from today. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "CAM file and lib have different versions"));
                            }
                            break;
                        // Codes 2204 and 2053 share the text "unexpected end of file".
                        case 2204: //(* file ended early. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "unexpected end of file"));
                            }
                            break;
                        // Codes 3001 to 3004 have no source comments. Their meaning rests on the
                        // texts alone.
                        case 3001:
                            {
                                errorstring.__MOVE(new __IecString(100, "parameter channel occupied"));
                            }
                            break;
                        case 3002:
                            {
                                errorstring.__MOVE(new __IecString(100, "file coudn't be created"));
                            }
                            break;
                        case 3003:
                            {
                                errorstring.__MOVE(new __IecString(100, "error when reading params"));
                            }
                            break;
                        case 3004:
                            {
                                errorstring.__MOVE(new __IecString(100, "timeout when preparing parameter list"));
                            }
                            break;
                        case 5000: //(* denominator for encoder zero *)
                            {
                                errorstring.__MOVE(new __IecString(100, "denominator for encoder zero"));
                            }
                            break;
                        case 5001: //(* another FB wanted to control the encoder axis *)
                            {
                                errorstring.__MOVE(new __IecString(100, "other FB tried to control encoder axis"));
                            }
                            break;
                        case 5002: //(* Filter depth invalid *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Filter depth invalid"));
                            }
                            break;
                        case 10000:	// (* pointer to point buffer too small. Can't host all objects from poqDataIn. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "point buffer too small. It must host more points than objects in poqDataIn."));
                            }
                            break;
                        case 10001:	// (* poqDataIn is filled but finalize-flag not set. Not a complete path. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "poqDataIn is full but not finalized. FB works only with complete pathes."));
                            }
                            break;
                        case 11000:	// (* axisgroup is in the wrong state for the requested operation. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The axis group is in the wrong state for the requested operation."));
                            }
                            break;
                        case 11001:	// (* axisgroup is in the wrong state for the requested operation. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "More than the maximum allowed number of axes has been added to an axis group."));
                            }
                            break;
                        // The text is close to 100 characters. Messages added to this table should
                        // stay within the buffer capacity given in the constructor.
                        case 11002:	// (* axisgroup is in the wrong state for the requested operation. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The dynamic limits of a single axis are invalid (fSWMaxVelocity/Acceleration/Deceleration/Jerk)."));
                            }
                            break;
                        case 11004:	// (* The given coordinate system is invalid for the requested operation. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The given coordinate system is invalid for the requested operation."));
                            }
                            break;
                        case 11005: // (* a single axis is in state error. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "An axis of the axis group is in state error."));
                            }
                            break;
                        case 11006: // (* the given buffer mode is not supported. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The given buffer mode is not supported."));
                            }
                            break;
                        case 11007:	// (* the dynamic factor is not in the range ]0 .. 1]. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The dynamic factor is not in the range ]0 .. 1]."));
                            }
                            break;
                        case 11008:	// (* the dynamic limits of the requested movement are invalid. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The dynamic limits for the movement are invalid."));
                            }
                            break;
                        case 11009: // (* The given axis is not an axis of the axisgroup. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The given axis is not part of the axis group."));
                            }
                            break;
                        case 11010: // (* The requested operation is not supported. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The requested operation is not supported."));
                            }
                            break;
                        case 11011: // (* No kinematic configuration has been configured. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "No kinematic configuration has been configured."));
                            }
                            break;
                        case 11012: // (* The number of axes in the group does not match the params of the kinematic transformation. E.g. too few axes for a 5 dof transformation. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The number of axes is not equal to the number of axes needed by the kinematic transformation."));
                            }
                            break;
                        case 11013: // (* A single axis has been commanded meanwhile, what caused the error. However, with buffered commands only *)
                            {
                                errorstring.__MOVE(new __IecString(100, "A coordinated movement has been interrupted by a single axis movement."));
                            }
                            break;
                        case 11014: // (* The coordinated movement of the axes interpolation failed. the axes were stopped. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "An error occurred while following the computed set values."));
                            }
                            break;
                        case 11015: // (* An axisgroup can not be master of two slave axisgroups. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "An axis group cannot depend on more than one master axis group."));
                            }
                            break;
                        case 11016: // (* An axisgroup (slave) can not depend on another axisgroup (slave) which depends on itself (recursion). *)
                            {
                                errorstring.__MOVE(new __IecString(100, "An axis group A may not depend on another axis group the depends on A."));
                            }
                            break;
                        case 11017: // (* Dependant axisgroups must be executed in the same task. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "A dependant axis group must be executed in the same task."));
                            }
                            break;
                        case 11018:	// (* An axis belonging to an axisgroup must be executed in the same task. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "An axis belonging to an axis group must be executed in the same task."));
                            }
                            break;
                        case 11019: // (* The pcs (dynamic pcs) of an axisgroup can only be used by one function block at a time. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Second activation of FB while the PCS was still used by buffered motion commands."));
                            }
                            break;
                        case 11020: // (* A previously called motion command with the same pcs triggered an error. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "An error ocurred in a previous motion command."));
                            }
                            break;
                        case 11021: // (* A FB was given an invalid parameter. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Invalid parameter in administrative FB."));
                            }
                            break;
                        case 11022: // (* One of the axes of the axis group uses an unsupported ramp type. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "One of the axes of the group uses an unsupported ramp type. (Use trapez or quadratic)"));
                            }
                            break;
                        case 11023: // (* A FB was given an invalid parameter. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Invalid transition parameter"));
                            }
                            break;
                        case 11024: // (* Unexpected error in the state machine of the axis group. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Internal error in the state machine of the axis group"));
                            }
                            break;
                        case 11025: // (* In tracking mode, it is not possible to follow the path without exceeding the axis limits. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "CP-Tracking: Cannot follow the path."));
                            }
                            break;
                        case 11026: // (* GroupContinue: The current position is not compatible with the movement queue stored in the continue data. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "MC_GroupContinue: current position not compatible with continueData"));
                            }
                            break;
                        case 11027: // (* GroupContinue: The movement queue in the axis group is too big and does not fit into the allocated continue data. (see external buffer). *)
                            {
                                errorstring.__MOVE(new __IecString(100, "MC_GroupContinue: movement-queue in axis group too big for continueData (external buffer in use?)"));
                            }
                            break;
                        case 11028: // (* GroupContinue: The checksum stored in the continue data doesn't fit to the current length. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "MC_GroupContinue: the checksum stored in the continue data is wrong."));
                            }
                            break;
                        case 11100: // (* Some unexpected error in the kernel. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Internal error in the kernel."));
                            }
                            break;
                        case 11101: // (* Taskcycletime must be positive. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Taskcycletime must be positive."));
                            }
                            break;
                        case 12000: // (* invalid parameter configuration of the cp planer *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Invalid parameter configuration."));
                            }
                            break;
                        case 12001: // (* position outside the (planar) working area of the cp planner *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Position outside of working area."));
                            }
                            break;
                        case 12002: // (* orientation kinematics unable to cope with position kinematics *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Orientation kinematics unable to cope with position kinematics"));
                            }
                            break;
                        case 12003: // (* the configured kinematics need to be initialised (called SMC_InitKinematic) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The configured kinematics need to be initialized"));
                            }
                            break;
                        case 12100: // (* the cache of the CP planner is too small and must be increased *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The cache of the CP planner is too small"));
                            }
                            break;
                        case 12101: // (* evaluating a position on a geometric element yielded an error *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Evaluation of position on geometric element failed"));
                            }
                            break;
                        case 12102: // (* the internal queue for the X error - stat is not continuable *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Non-continuable state reached (internal error)"));
                            }
                            break;
                        case 12103: // (* the maximal trajectory length exceeded *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Maximum trajectory length exceeded (internal error)"));
                            }
                            break;
                        case 12104: // (* the path acceleration exceeded its limit *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Path acceleration too high (invalid state, internal error)"));
                            }
                            break;
                        case 12105: // (* the maximal number of iterations exceeded *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Maximum number of iterations exceeded (internal error)"));
                            }
                            break;
                        case 12106: // (* no traectory could be computed *)
                            {
                                errorstring.__MOVE(new __IecString(100, "No trajectory could be computed (internal error)"));
                            }
                            break;
                        case 12107: // (* the out_queue is full *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The out-queue is full (internal error)"));
                            }
                            break;
                        case 12108: // (* underrun in the queue *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Queue underrun: no element left in queue"));
                            }
                            break;
                        case 12109: // (* invalid queue (size = 0 or pointer not set) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Invalid queue (invalid size or pointer)"));
                            }
                            break;
                        case 12110: // (* an invalid internal state occured while blending two cp - movements *)
                            {
                                errorstring.__MOVE(new __IecString(100, "An internal error occurred while blending two CP movements"));
                            }
                            break;
                        case 12111: // (* points too close to each other *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The three points that define the arc are collinear."));
                            }
                            break;
                        case 12112: // (* points too close to each other *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The center point is not on the perpendicular bisector of the start and end point."));
                            }
                            break;
                        case 12113: // (* the distance of the points is zero *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The radius is zero."));
                            }
                            break;
                        case 12114: // (* the distance of the points is larger than allowed *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The distance between start and end point is larger than the diameter."));
                            }
                            break;
                        case 12115: // (* the creation of a splinewas */
                            {
                                errorstring.__MOVE(new __IecString(100, "The start and end point are equal (SMC_Circ_Mode.Radius)."));
                            }
                            break;
                        case 12116: // (* the spline approximating the blending between two way elements is degenerated *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The blending spline is degenerate (too short or non-regular)"));
                            }
                            break;
                        case 12117: // (* the bahn element could not be created because it is too short *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The path element cannot be created because it is too short."));
                            }
                            break;
                        case 12118: // (* the geomatric info domain could not find the element to cut at for abortng normal movement *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The path could not be cut for aborting movement (internal error)."));
                            }
                            break;
                        case 12119: // (* invalid angular velocity or angular acceleration *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Invalid angular velocity or acceleration (quaternion with non-zero real part, internal error)."));
                            }
                            break;
                        case 12120: // (* invalid orientation *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Invalid orientation (non-orthonormal matrix or non-unit quaternion, internal error)."));
                            }
                            break;
                        case 12121: // (* Timeout exceeded while blending *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The given time budget for the computation is exceeded (internal error)."));
                            }
                            break;
                        case 12122: // (* Axis error *)
                            {
                                errorstring.__MOVE(new __IecString(100, "A limit of an axis has been violated. (Too close to singularity or path crossing axis limit?)"));
                            }
                            break;
                        case 12123: // (* The kinematic configuration of the start position differs from the current configuration. Maybe a singularity has been crossed. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The kinematic configuration of the start position differs from the current configuration."));
                            }
                            break;
                        case 12124: // (* The kinematic configuration of the end position differs from the current configuration. Maybe a singularity has been crossed. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The kinematic configuration of the end position differs from the current configuration."));
                            }
                            break;
                        case 12125: // (* The kinematic configurations of the start position differs from the kinematic configuration of the end position. Maybe one has been manipulated manually? *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The kinematic configurations of start- and end-position differ."));
                            }
                            break;
                        case 12126: // (* the cp planer did not receive an axis limit state *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The bus task did not receive halt data."));
                            }
                            break;
                        case 12127: // (* RHSIPO: Halt trajectory could not be found inside interval *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The stop trajectory could not be found in the interval (internal error)"));
                            }
                            break;
                        case 12128: // (* The kinematics does not support the orientation mode "Axis" for path movements. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The kinematics does not support the orientation mode \"Axis\" for path movements."));
                            }
                            break;
                        case 12129: // (* The orientation mode "Axis" is not supported for CP movements with dynamic PCS (tracking). *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The orientation mode \"Axis\" is not supported for CP movements with dynamic PCS (tracking)."));
                            }
                            break;
                        case 12130: // (* An invalid path element has been created (internal error) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "An invalid path element has been created (internal error)"));
                            }
                            break;
                        case 12131: // (* The transition between two path elements is not G2 continuous, and there is no stop (internal error) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "The transition between two path elements is not G2 continuous, and there is no stop (internal error)"));
                            }
                            break;
                        case 12132: // (* Axis orientation interpolation: configuration of offset position kinematics differs. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Axis orientation interpolation: configuration of offset position kinematics differs."));
                            }
                            break;
                        case 12133: // (* Kinematics does not support offset interface 2 (ISMPositionKinematics_Offset2). Internal error. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Kinematics does not implement ISMPositionKinematics_Offset2 (internal error)."));
                            }
                            break;
                        // Any code not listed above, including zero and negative values, ends
                        // here. The caller cannot tell an unknown code from a known one except by
                        // comparing the text.
                        default:
                            {
                                errorstring.__MOVE(new __IecString(100, "Unknown error ID"));
                            }
                            break;
                    }
                }

                // This German table must hold the same error codes as the English one. A code
                // added to only one switch falls to that language's default, so English would name
                // it and German would report it as unknown, or the other way round.
                if (language == 1/*GERMAN*/)
                {
                    switch (errorid)
                    {
                        case 1: // (* General communication error *)	
                            {
                                errorstring.__MOVE(new __IecString(100, "allgemeiner Kommunikationsfehler"));
                            }
                            break;
                        // The case labels follow the same numbering as the English switch. Compare
                        // the two tables by code when adding entries.
                        case 2: // (* Axis error *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Antriebs Fehler"));
                            }
                            break;
                        case 3: // (* Fieldbus lost synchronicity. Probably the nodes cycle time differs from the busses cycle time *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Feldbus ist nicht mehr synchron"));
                            }
                            break;
                        case 10: // (* target position exceeds permitted range *)
                            {
                                errorstring.__MOVE(new __IecString(100, "zulässiger Positionsbereich wurde verlassen (Software-Endschalter)"));
                            }
                            break;
                        case 11: // (* axis must not move beyond +/- endswitch *)
                            {
                                errorstring.__MOVE(new __IecString(100, "zulässiger Positionsbereich wurde verlassen (Hardware-Endschalter)"));
                            }
                            break;
                        case 12: // (* Linear scaled Axis out of range *)
                            {
                                errorstring.__MOVE(new __IecString(100, "zulässiger Positionsbereich wurde verlassen"));
                            }
                            break;
                        case 13:	// (* halt or quickstop is unsupported command for FB*)
                            {
                                errorstring.__MOVE(new __IecString(100, "halt oder quickstop wird nicht unterstuetzt"));
                            }
                            break;
                        case 14:	// (* Voltage on drive fell and is still missing *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Spannung am Antrieb fehlt"));
                            }
                            break;
                        case 15: // (* irregular actual position received *)
                            {
                                errorstring.__MOVE(new __IecString(100, "irreguläre Ist-Position empfangen"));
                            }
                            break;
                        case 16: // (* position lag error *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Schleppfehler"));
                            }
                            break;
                        case 17: // (* homing error reported by axis. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Homing-Fehler im Antrieb"));
                            }
                            break;
                        case 18: // (* A problem with the license occurred *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Lizenzproblem aufgetreten"));
                            }
                            break;
                        case 20: // (* controller not set or brake set (depends on drive) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Reglerfreigabe nicht erteilt oder Bremse gesetzt"));
                            }
                            break;
                        case 21: // * (drive is in wrong controller mode for this command) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Befehl unzulässig, da Antrieb im falschen Regelungsmodus"));
                            }
                            break;
                        case 25: //(* Command not valid on logical axes *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Befhel für logische Achsen nicht zulässig"));
                            }
                            break;
                        case 30: // (* motion generating FB wasn't called at least for more than one cycle *)	
                            {
                                // The German texts are separate wording, not generated from the
                                // English ones. Edit both tables when changing a meaning.
                                errorstring.__MOVE(new __IecString(100, "bewegungserzeugender Bastein wurde für mind. 1 Zyklus nicht aufgerufen"));
                            }
                            break;
                        case 31: // (* Axis variable is not of type AXIS_REF *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Axis-Variable ist nicht vom Typ AXIS_REF"));
                            }
                            break;
                        case 32: // (* Axis variable changed during operation *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Axis-Variable wurde während der Operation vertauscht"));
                            }
                            break;
                        case 33: // (* axis got disabled during movement *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Achse wurde während einer Bewegung gedisabled"));
                            }
                            break;
                        case 34: // (* Axis wasn't ready for motion when command started *)	
                            {
                                errorstring.__MOVE(new __IecString(100, "Achse war nicht bewegungsbereit als Kommando gestartet wurde"));
                            }
                            break;
                        case 35: // (* Axis error during movement. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Achsfehler während der Bewegung"));
                            }
                            break;
                        case 51: // (* hardware limit switches must not be ignored in this homing mode *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Hardware-Endschalter dürfen für diesen Refernzfahrmodus nicht ignoriert werden"));
                            }
                            break;
                        case 60: // (* no free handle to manage file *)
                            {
                                errorstring.__MOVE(new __IecString(100, "kein freies handle um Datei zu verwalten"));
                            }
                            break;
                        case 70: // (* wrong control mode *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Regel-Modus nicht unterstützt"));
                            }
                            break;
                        case 71: // (* wrong axis state *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Regelungsmodus-Wechsel in diesem Achszustand nicht möglich"));
                            }
                            break;
                        case 72: // (* SMC_SetControllerMode has been interrupted by MC_Stop or errorstop. Waiting for MC_Stop no longer done. No beckhoff error independent from resulting state of axis. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "SMC_SetControllerMode wurde durch MC_Stop oder errorstop unterbrochen"));
                            }
                            break;
                        case 75: // (* axis is in wrong control mode for this operation *)
                            {
                                errorstring.__MOVE(new __IecString(100, "falscher Regelungsmodus"));
                            }
                            break;
                        case 80: // (* error when reinitialising drive *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Fehler bei Reinit des Antriebs"));
                            }
                            break;
                        case 81: // (* Drive not yet initialised when reinit was issued. That is the module implementing SMC_ReinitAxis hasn't yet copied the initialisation data to the preparation buffer. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Antrieb noch nicht initialisiert bei Reinit"));
                            }
                            break;
                        case 85: // (* command not supported for this axis type *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Funktion wird für virtuelle oder logische Achsen nicht unterstützt"));
                            }
                            break;
                        case 86: // (* number of bits of the absolute encoder is wrong *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Anzahl Bits des Absolutgebers ungültig"));
                            }
                            break;
                        case 90: // (* invalid parameters *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Ungültiger Parameter (=0)"));
                            }
                            break;
                        case 91: // (* don't try this when drive has power on. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Antrieb in Regelung"));
                            }
                            break;
                        case 92: // (* Setting modulo period failed *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Modulo-Periode ungültig (<= 0 oder > halbe Busbandbreite)"));
                            }
                            break;
                        case 93: // (* Setting modulo period failed * The modulo period in increments is not integral but bModuloDoneByDrive is set. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Modulo-Periode ist nicht ganzzahlig, aber bModuloDoneByDrive ist gesetzt"));
                            }
                            break;
                        case 110:
                            {
                                errorstring.__MOVE(new __IecString(100, "Die Achse enthält keine Angabe über Zykluszeit "));
                            }
                            break;
                        case 120: // (* no error to be reset *)
                            {
                                errorstring.__MOVE(new __IecString(100, "kein Fehler, der zurückgesetzt werden konnte"));
                            }
                            break;
                        case 121: // (* drive didn't answer *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Antrieb reagiert nicht"));
                            }
                            break;
                        case 122: // (* error wasn't resettable *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Fehler ließ sich nicht zurücksetzen"));
                            }
                            break;
                        case 123: // (* SST: TGSError_No_Comm *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Antrieb führte Operation nicht rechtzeitig aus"));
                            }
                            break;
                        case 130: // (* parameter not unknown *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Parameternummer unbekannt"));
                            }
                            break;
                        case 131: // (* drive didn't answer *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Antrieb antwortet nicht"));
                            }
                            break;
                        case 132:  // (* parameter was not mapped on axis parameter *)
                        case 142:  // (* parameter was not mapped on axis parameter *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Parameter nicht auf Antriebsparameter gemappt"));
                            }
                            break;
                        case 140: // (* parameter unknown, or read-only *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Parameter unbekannt oder read-only"));
                            }
                            break;
                        case 141: // (* drive didn't accept value *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Antrieb nimmt Wert nicht an"));
                            }
                            break;
                        case 133:  // (* could convert parameter between Beckhoff drive and PLC. Probably unit not implemented. *)
                        case 143:  // (* could convert parameter between Beckhoff drive and PLC. Probably unit not implemented. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Parameterwert konnte nicht für Antrieb konvertiert werden"));
                            }
                            break;
                        case 170: // (* drive wasn't at standstill when starting homing *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Antrieb war nicht in standtill, als homing gestartet wurde"));
                            }
                            break;
                        case 171: // (* drive didn't start homing *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Antrieb hat Homing-Routine nicht begonnen"));
                            }
                            break;
                        case 172: // (* drive didn't reply, when homing was done *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Antrieb meldete nicht, dass homing erfolgreich ausgeführt wurde"));
                            }
                            break;
                        case 173: // (* error when stopping after homing, maybe forgotten to set deceleration *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Fehler beim Stoppen nach Homing. Deceleration gesetzt?"));
                            }
                            break;
                        case 174: // (* Drive is in errorstop *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Antrieb ist in Zustand errorstop"));
                            }
                            break;
                        case 180: // (* unknown error when stopping *)
                            {
                                errorstring.__MOVE(new __IecString(100, "unbekannter Fehler beim Stoppen"));
                            }
                            break;
                        case 183: // (* axis is in errorstop *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Antrieb ist in Zustand errorstop"));
                            }
                            break;
                        case 184: // (* the axis is controlled by another instance of MC_Stop which wasn't called. Done when called or really aborted should be set forever. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "MC_Stop-Instanz, die die Achse blockiert, wurde nicht aufgerufen"));
                            }
                            break;
                        case 185: // (* Cannot interrupt an ongoing MC_Stop. Please call MC_Stop again with Execute := TRUE. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "MC_Stop kann nicht unterbrochen werden."));
                            }
                            break;
                        case 200:
                            {
                                errorstring.__MOVE(new __IecString(100, "Konnte Task-Intervall nicht bestimmen"));
                            }
                            break;
                        // These grouped labels must match the English group above exactly.
                        // Otherwise the same code reads differently in the two languages.
                        case 201: // (* velocity, acceleration, deceleration or jerk values are invalid *)
                        case 181:
                        case 251:
                        case 301:
                        case 50:
                        case 725:
                        case 426:
                        case 451:
                        case 476:
                            {
                                errorstring.__MOVE(new __IecString(100, "ungültige Geschwindigkeits-, Beschleunigungs-, Brems- oder Ruckwerte"));
                            }
                            break;
                        case 182: //  (* direction input has invalid value *)
                        case 202:
                        case 227:
                        case 252:
                        case 277:
                        case 302:
                        case 427:
                        case 452:
                        case 453:
                        case 1070:
                            {
                                errorstring.__MOVE(new __IecString(100, "ungültige Belegung des Direction-Eingangs"));
                            }
                            break;
                        case 226: // (* velocity, acceleration, deceleration or jerk values are invalid *)
                            {
                                errorstring.__MOVE(new __IecString(100, "ungültige Geschwindigkeits-, Beschleunigungs-, Brems- oder Ruckwerte"));
                            }
                            break;
                        case 276: // (* velocity, acceleration, deceleration or jerk values are invalid *)
                            {
                                errorstring.__MOVE(new __IecString(100, "ungültige Geschwindigkeits-, Beschleunigungs-, Brems- oder Ruckwerte"));
                            }
                            break;
                        case 278: // (* An active mvt-FB is called after MC_MoveSuperImposed *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Aktiver Bewegungsbaustein nach MC_MoveSuperImposed aufgerufen"));
                            }
                            break;
                        case 300: // (* logical axis, but no underlying axis found *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Keine unterlagerte Achse für logische Achse gefunden"));
                            }
                            break;
                        case 325: //  (* MC_TrackConveyorBelt *)
                            {
                                errorstring.__MOVE(new __IecString(100, "falsche Arraygröße"));
                            }
                            break;
                        case 326: //  (* MC_TrackConveyorBelt *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Segment mit 0ms"));
                            }
                            break;
                        case 350: //  (* MC_TrackConveyorDisc *)
                            {
                                errorstring.__MOVE(new __IecString(100, "falsche Arraygröße"));
                            }
                            break;
                        case 351: //  (* MC_TrackConveyorDisc *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Segment mit 0ms"));
                            }
                            break;
                        case 375: //  (* MC_TouchProbe *)
                            {
                                errorstring.__MOVE(new __IecString(100, "falsche Arraygröße"));
                            }
                            break;
                        case 376: //  (* MC_TouchProbe *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Segment mit 0ms"));
                            }
                            break;
                        case 400: // (* trigger input occupied at present *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Trigger Input belegt"));
                            }
                            break;
                        case 401: // (* trigger window couldn't be set *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Trigger window konnte nicht gesetzt werden"));
                            }
                            break;
                        case 402: // (* communication error *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Kommunikations-Fehler"));
                            }
                            break;
                        case 410: // (* trigger input is not occupied *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Trigger Input momentan nicht belegt"));
                            }
                            break;
                        case 475: // * (SMC_ChangeDynamicLimits may only be called in state standstill or power_off *)
                            {
                                errorstring.__MOVE(new __IecString(100, "SMC_ChangeDynamicLimits darf nur im Zustand standstill oder power_off aufgerufen werden"));
                            }
                            break;
                        case 600: // (* there are no tappets on the cam planning table *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Kurvenscheibe enthält keine Nocken"));
                            }
                            break;
                        case 601: // (* each cam can own up to SMC_MC_LIB_MAXTAPPETS tappets *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Nockenanzahl übersteigt Maximum"));
                            }
                            break;
                        // In this table 602 follows 601 in numeric order, unlike the English
                        // table.
                        case 602: // * (* up to 32 different MC_CAM_REF's at the same time allowed per update *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "mehr als 32 Zugriffe auf eine CAM_REF"));
                            }
                            break;
                        case 625: // (* there isn't any cam selected *)
                            {
                                errorstring.__MOVE(new __IecString(100, "keine Kurvenscheibe ausgewählt"));
                            }
                            break;
                        case 626: // (* the master position exceeds the valid master range *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Masterachse überschritt zulässigen Bereich der Kurvenscheibe"));
                            }
                            break;
                        case 627: // (* the FB was started with cam_in start_mode and velocity/acceleration and/or deceleration are zero *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Geschwindigkeit, Beschleunigung und Bremsung muss für ramp_in gesetzt sein"));
                            }
                            break;
                        case 628: // (* the scaling variables wks.fEditor and/or wks.TableMasterMin/Max don't have correct values *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Skalierungsvariablen fEditor/TableMasterMin/Max falsch"));
                            }
                            break;
                        case 629: // (* a table can own a maximum of SMC_MC_LIB_MAXTAPPETS. It can happen that SMC_MC_LIB_MAXTAPPETS + 1 tappets become active one cycle. Two will turn on and one off. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Zu viele Nocken haben im selben Zyklus geschaltet"));
                            }
                            break;
                        case 640: // (* MC_CamSlaveDistancePhasing *)
                            {
                                errorstring.__MOVE(new __IecString(100, "FB nur für XYVA-Kurventabelle implementiert"));
                            }
                            break;
                        case 675: // * (divider equals 0 *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Zähler 0"));
                            }
                            break;
                        case 676: // * (Invalid acceleration value *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Ungültiger Beschleunigungswert"));
                            }
                            break;
                        case 677: // * (Invalid deceleration value *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Ungültiger Verzögerungswert"));
                            }
                            break;
                        case 678: // * (master switched on/off during clutching *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Master wurde während des Einkuppelns in Regelung geschaltet oder aus der Regelung genommen"));
                            }
                            break;
                        case 679: // * (Invalid jerk value *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Ungültiger Ruckwert"));
                            }
                            break;
                        case 775: // * (master reversed during clutching *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Master hat Drehrichtung während des Einkuppelns geändert"));
                            }
                            break;
                        case 776: // * (Slave axis reversal cannot be avoided *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "AvoidReversal ist gesetzt und ein Reversieren des Slave kann nicht verhindert werden"));
                            }
                            break;
                        case 777: // * (avoid reversal screwed up by finite slave axis *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "AvoidReversal darf für finite Slave-Achsen nicht gesetzt sein"));
                            }
                            break;
                        case 726: //(* Rotary axis with position period 0 is not allowed *)
                            {
                                errorstring.__MOVE(new __IecString(100, "rotatorische Achse mit Positionsperiode 0"));
                            }
                            break;
                        case 750: //(* CamTable input is no MC_CAM_REF TYPE *)
                            {
                                errorstring.__MOVE(new __IecString(100, "CamTable-Eingang ist nicht vom Typ MC_CAM_REF"));
                            }
                            break;
                        case 751: //(* CamTable data area is smaller than the master area given in the header *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Kurvendaten decken nicht den im Header definierten Master-datenbereich ab."));
                            }
                            break;
                        case 752: //(* CamTable data area is of null size *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Kurvendaten haben leeren Master-Datenbereich"));
                            }
                            break;
                        case 753: //(* invalid master max-, min-values *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Kurvendaten: Master hat ungültige Max-, Min-Werte"));
                            }
                            break;
                        case 754: //(* invalid slave max-, min-values *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Kurvendaten: Slave hat ungültige Max-, Min-Werte"));
                            }
                            break;
                        case 800: // (* non-plausible backlash input value *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Backlash ist im Verhältnis zur Positionsperiode zu groß."));
                            }
                            break;
                        case 825: // (* In Trajectory generation: FindExtremaInChi calculation diverges *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Interner Fehler Trajektoriengenerierung: Berechnung divergiert"));
                            }
                            break;
                        case 826: // (* In Trajectory generation: Internal ASSERT is wrong *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Interner Fehler Trajektoriengenerierung: Ungültiger Parameter"));
                            }
                            break;
                        case 827: // (* In Trajectory generation: no result  In FindExtremaInChi or TrajToTj*)
                            {
                                errorstring.__MOVE(new __IecString(100, "Interner Fehler Trajektoriengenerierung: Achse ohne Ergebnis"));
                            }
                            break;
                        case 828:	// (* In Trajectory generation: inner lower bound decreases  In FindExtremaInChi*)
                            {
                                errorstring.__MOVE(new __IecString(100, "Interner Fehler Trajektoriengenerierung: Verfahrdauer würde abnehmen"));
                            }
                            break;
                        case 829: // (* In Trajectory generation: no common duration found  In FindCommonExtrema*)
                            {
                                errorstring.__MOVE(new __IecString(100, "Interner Fehler Trajektoriengenerierung: Keine gemeinsame Verfahrdauer"));
                            }
                            break;
                        case 830: // (* In Trajectory generation: result interval invalid   * GeometricFit / TrajToTj / FindExtremaInChi / FindCommonExtrema *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Interner Fehler Trajektoriengenerierung: ungültiges Ergebnisintervall"));
                            }
                            break;
                        case 831: // (* In Trajectory generation: Free phases exhausted   * Sst623Warning *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Trajektoriengenerierung benötigt mehr SMC_DCA_PHASEn."));
                            }
                            break;
                        case 832: // * (* PlanningModule_Planning_Calc must not be called outside of a task *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Interner Fehler Trajektoriengenerierung"));
                            }
                            break;
                        case 850:	// (* Axis is not in state standstill or power_off. Image of errorcodes is not determined. *)
                        case 852:	// (* Axis is not in state standstill or power_off. Image of errorcodes is not determined. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Achse ist nicht in Zustand \"standstill\" oder \"power_off\""));
                            }
                            break;
                        case 851: // (* SMC_TIME_RAMP_TYPE is not valid. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Ungültiger Rampentyp"));
                            }
                            break;
                        case 853:	// (* SMC_AXIS_TYPE_TIME or fPositionPeriod <= 0.0 *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Ungültiger Achstyp oder nicht-positive Periode."));
                            }
                            break;
                        case 854: // (* Axistype is not virtual. The Axis should have been deleted already. *)	
                            {
                                errorstring.__MOVE(new __IecString(100, "Achse ist nicht virtuell"));
                            }
                            break;
                        case 1000: // (* license is missing. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Fehlende Lizenz. Abbruch."));
                            }
                            break;
                        case 1001: // (* set velocity of path equals zero *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Bahngeschwindigkeit null"));
                            }
                            break;
                        case 1002: // (* last way object of path has end velocity <>0 *)
                            {
                                errorstring.__MOVE(new __IecString(100, "letztes Wegobjekt hat Endgeschwindigkeit größer null"));
                            }
                            break;
                        case 1003: // (* FIFO empty during interpolation (data underrun) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "DataIn-Eingang leer während Bahninterpolation (data underrun)"));
                            }
                            break;
                        case 1004: // (* V(P[i])>0.0 a the end of a way object *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Stop in Bahnknick wurde nicht eingehalten"));
                            }
                            break;
                        case 1005: // (* function calls each other in an infinite loop *)
                            {
                                errorstring.__MOVE(new __IecString(100, "interner Fehler: zu viele Rekursionen"));
                            }
                            break;
                        case 1006: // (* poqDataIn wasn't generated by SMC_CheckVelocities *)
                            {
                                errorstring.__MOVE(new __IecString(100, "poqDataIn stammt nicht von SMC_CheckVelocities"));
                            }
                            break;
                        case 1007: // (* one of the vectors indexes got less than zero *)
                            {
                                errorstring.__MOVE(new __IecString(100, "interner Fehler: Bahn wurde verlassen"));
                            }
                            break;
                        case 1008: // (* velicity, acceleration or deceleration equals zero *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Geschwindigkeit, Beschleungigung oder Bremsrampe ist Null"));
                            }
                            break;
                        case 1009: // (* dwIpoTime was 0 *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Eingang dwIpoTime ist 0. Sollwert: Aufrufzykluszeit in µs."));
                            }
                            break;
                        case 1010: // (* dJerkMax was <= 0 although the quadratic velocity mode is needed *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Eingang dJerkMax is nicht positiv obwohl der quadratische Geschwindigkeitsmodus verwendet wird."));
                            }
                            break;
                        case 1011: // (* setjmp/longjmp stuff goes wrong *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Berechnung des quadratischen Geschwindigkeitsprofils konvergiert nicht."));
                            }
                            break;
                        case 1012: // (* iVelMode valid but Corner Velocity is -1 *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Eingang iVelMode: ungültiger Wert."));
                            }
                            break;
                        case 1013: // (* calculation of velocity reached number of loops *   * constant is defined in config file *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Es werden zu viele Achsen interpoliert."));
                            }
                            break;
                        case 1014: // (* element length is zero, next is last (null-pointer) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Das Segment ist numerisch degeneriert: es ist sehr kurz und am Ende der Queue."));
                            }
                            break;
                        case 1050: // * (poqDataIn.uiWayObjects is to low) */
                            {
                                errorstring.__MOVE(new __IecString(100, "Buffer zu klein für poqDataIn"));
                            }
                            break;
                        case 1051: // (* path end reached uiWayObjects for break statement *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Kontur passt nicht vollständig in poqDataIn"));
                            }
                            break;
                        case 1071: // (* position can't be found on path *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Konnte die Position im CNC-Pfad für die gegebene x-Position nicht bestimmen"));
                            }
                            break;
                        case 1100: // * (one of the given values is negative  range *) */
                        case 1120: // * (walk over queue found bad values  range *) */
                            {
                                errorstring.__MOVE(new __IecString(100, "ungültige Geschwindigkeits-, Beschleunigungs-, Brems- oder Ruckwerte"));
                            }
                            break;
                        case 1200: // (* Acceleration too small *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Beschleunigungswert zu klein"));
                            }
                            break;
                        case 1201: // (* Deceleration too small *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Bremswert zu klein"));
                            }
                            break;
                        case 1202: // (* OutQueue underrun *)
                            {
                                errorstring.__MOVE(new __IecString(100, "OutQueue leer. FB häufiger aufrufen"));
                            }
                            break;
                        case 1203: // (* SMC_CNC *  (* Jump (G20) to unkown line *  *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Sprung (G20) zu nicht vorhandener Zeile"));
                            }
                            break;
                        // Code 1204 has no source comment in either table.
                        case 1204:
                            {
                                errorstring.__MOVE(new __IecString(100, "Syntax Fehler"));
                            }
                            break;
                        case 1205: // (* Object type not supported in 3D mode *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Objekttyp wird im 3D-Modus nicht unterstützt"));
                            }
                            break;
                        case 1206: // (* Modulo axis without way (Period = -1) and thus impossible to calculate for 3D interpolation *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Periode für Modulo-Zusatzachse darf nicht negativ sein"));
                            }
                            break;
                        case 1207: // (* Interpolating A and U, or defined both Periods (PA, PU) of both Axes A and U *)
                            {
                                errorstring.__MOVE(new __IecString(100, "A und U werden nicht beide interpoliert. PA und PU schließen sich aus."));
                            }
                            break;
                        case 1208: // (* Interpolating B and V, or defined both Periods (PB, PV) of both Axes B and V *)
                            {
                                errorstring.__MOVE(new __IecString(100, "B und V werden nicht beide interpoliert. PB und PV schließen sich aus."));
                            }
                            break;
                        case 1209: // (* Interpolating C and W, or defined both Periods (PC, PW) of both Axes C and W*)
                            {
                                errorstring.__MOVE(new __IecString(100, "C und W werden nicht beide interpoliert. PC und PW schließen sich aus."));
                            }
                            break;
                        case 1210: // (* Interpolating in 4-D or 5-D, but values for A, B, C not given completly *)
                            {
                                errorstring.__MOVE(new __IecString(100, "A, B und C müssen alle drei angegeben werden (oder keines der drei)."));
                            }
                            break;
                        case 1211: // (* Z-axis of decoder CS is not equal to Z-axis of Machine CS *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die z-Achse des Decoder-KS muss der z-Achse des Maschinen-KS gleichen."));
                            }
                            break;
                        case 1212: // (* non-uniforme scaling in circle definition plane *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Ungleichmäßige Skalierung in der Kreisdefinitionsebene."));
                            }
                            break;
                        case 1213: // (* new DCS non-orthogonal, because non_uniform scale and non-orthogonal G19Plane and relative rotation of the DCS (G55) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "DCS nicht mehr rechtwinklig, da nicht-uniforme Skalierung und relative Drehung des DCS (G55)."));
                            }
                            break;
                        case 1300: //(* buffer too small *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Buffer zu klein"));
                            }
                            break;
                        case 1301: //(* wrong type of pointer (not STObjectInfo) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Buffer hat falschen Typ (nicht SMC_GCODEVIEWER_DATA)"));
                            }
                            break;
                        case 1302: //(* line number from ipo not found in codebase *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Zeilennummer von Interpolator nicht im Buffer gefunden"));
                            }
                            break;
                        case 1400: //(* Database error: Orientation interpolation of axes belonging to other PCS than PCS[pcs] *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Interner Fehler"));
                            }
                            break;
                        case 1410: //(* G75 *)
                            {
                                errorstring.__MOVE(new __IecString(100, "G75 während Toolradiuskorrektur nicht unterstützt"));
                            }
                            break;
                        case 1411: //(* Non-cartesian elements may cause path errors *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die In-Queue ist voll mit nicht-kartesischen Elementen. Fortsetzung deshalb unklar."));
                            }
                            break;
                        case 1412: //(* SPLINE3D_5 cannot be combined with tool radius correction *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Elementtyp SPLINE3D_5 bei Toolradiuskorrektur nicht unterstützt"));
                            }
                            break;
                        case 1500:		// (* input CNC_REF is not of type SMC_CNC_REF *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Eingang ist nicht vom Typ SMC_CNC_REF"));
                            }
                            break;
                        case 1501:		// (* OutQueue input is not of type SMC_OUTQUEUE *)
                            {
                                errorstring.__MOVE(new __IecString(100, "OutQueue-Eingang ist nicht vom Typ SMC_OUTQUEUE"));
                            }
                            break;
                        case 1502:		// (* wrong alignment of buffer hosting GeoInfo objects *)
                            {
                                errorstring.__MOVE(new __IecString(100, "GeoInfo-Buffer liegt an nicht ausgerichteter Adresse (misalignment)"));
                            }
                            break;
                        case 1600:	// (* Function block must not be called in 3D mode *)
                            {
                                errorstring.__MOVE(new __IecString(100, "3D Modus wird von diesem FB nicht unterstützt"));
                            }
                            break;
                        case 1700:	// (* path segment to be sommthed too big *)
                            {
                                errorstring.__MOVE(new __IecString(100, "zu verschleifendes Pfadsegment passt nicht in den Buffer"));
                            }
                            break;
                        case 1701:	// (* dSplitPar not in range 0 .. 1 *)
                            {
                                errorstring.__MOVE(new __IecString(100, "der Eingang dSmoothingPart muss zwischen 0 und 1 liegen"));
                            }
                            break;
                        case 1800:	// (* not all objects contained in OutQueue *)
                            {
                                errorstring.__MOVE(new __IecString(100, "die OutQueue-Datenstruktur enthält nicht die gesamte Bahn"));
                            }
                            break;
                        case 1801:	// (* Path dataset changed during call *)
                            {
                                errorstring.__MOVE(new __IecString(100, "die Bahn hat sich während der Ausführung des Bausteins geändert"));
                            }
                            break;
                        case 1820: //(* value of dSplittingParameter is wrong *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Eingang dSplittingParameter hat ungültigen Wert"));
                            }
                            break;
                        case 1830: //(* interpolator belonging to this instance is inactive, no rewind possible (position not stored) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Interpolator-Instanz nicht aktiv. Keine Position gespeichert"));
                            }
                            break;
                        case 1831: //(* stored position not found. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Gespeicherte Position nicht gefunden. Andere Bahn?"));
                            }
                            break;
                        case 1832: //(* the epos has no valid content *)
                            {
                                errorstring.__MOVE(new __IecString(100, "ePos enthält keine gespeicherte Position"));
                            }
                            break;
                        case 1900: //(* wFeatureFlags does not validate in range *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Feature-Flag muss im Bereich {1, .., 31} liegen"));
                            }
                            break;
                        case 1901: //(* h-function in way segment, but not supported by this block (implemented for movement type SPLINE3D_5 only) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Baustein unterstützt keine h-Funktionen"));
                            }
                            break;
                        case 1902: //(* not within 3D mode *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Baustein kann nur im 3D-Modus verwendet werden"));
                            }
                            break;
                        case 1903: //(* error from the spline library *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Interner Fehler bei der Spline-Berechnung"));
                            }
                            break;
                        case 1910: //(* wAdditionalParameter out of range *)
                            {
                                errorstring.__MOVE(new __IecString(100, "wAdditionalParameter zu groß"));
                            }
                            break;
                        case 1950: //(* Value of one input is invalid. Debug output includes name of the variable. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Der Wert eines Eingangs ist ungültig."));
                            }
                            break;
                        case 2000: //(* file couldn't be found *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Datei nicht gefunden"));
                            }
                            break;
                        case 2001: //(* mem-area to fill wasn't given *)
                            {
                                errorstring.__MOVE(new __IecString(100, "kein Buffer definiert"));
                            }
                            break;
                        case 2002: //(* mem-size was too small. Increase. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Buffer zu klein"));
                            }
                            break;
                        case 2003: //(* FB wasn't called often enough *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Data underrun; Baustein wird zu selten aufgerufen"));
                            }
                            break;
                        case 2004: //(* variable couldn't be replaced, couldn't be found in the list *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Variable konnte nicht ersetzt werden"));
                            }
                            break;
                        case 2005: //(* wrong type of pointer given *)
                            {
                                errorstring.__MOVE(new __IecString(100, "pvl-Eingang ist nicht vom Typ SMC_VARLIST"));
                            }
                            break;
                        case 2006: //	SMC_StrInsert (* pointer lpsBufferIn has not been initialised *)
                            {
                                errorstring.__MOVE(new __IecString(100, "pInternStringBuffer-Eingang ist nicht belegt oder ist nicht vom Typ SMC_StringBuffer"));
                            }
                            break;
                        case 2007: //	SMC_StrInsert (* pointer lpsBufferIn has not been initialised *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Anzahl der Strings in CNC-Datei größer als in pInternStringBuffer reservierte Einträge"));
                            }
                            break;
                        case 2050: //(* file couldn't be found *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Datei nicht gefunden"));
                            }
                            break;
                        case 2051: //	SMC_File_CNC_GetSize? (* mem-area to fill wasn't given *)
                            {
                                errorstring.__MOVE(new __IecString(100, "kein Buffer definiert"));
                            }
                            break;
                        case 2052: //	SMC_File_CNC_GetSize? 	(* mem-size was too small. Increase. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Buffer zu klein; OutQueue im CNC-Editor war größer"));
                            }
                            break;
                        case 2053: //	SMC_File_CNC_GetSize? 	(* mem-size was too small. Increase. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "unerwartetes Dateiende"));
                            }
                            break;
                        case 2100: //(* file couldn't be opened *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Datei konnte nicht geöffnet werden"));
                            }
                            break;
                        case 2101: //(* odd and even buffers were overwritten before data could be written(done in )WriteToFile) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Buffer-Überlauf; WriteToFile häufiger aufrufen"));
                            }
                            break;
                        case 2200: //(* file couldn't be found *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Datei nicht gefunden"));
                            }
                            break;
                        case 2201: //(* too much data to be put in too little array SMC_MAX_CAM_POINTS[% *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Datei enthält zu viele Daten"));
                            }
                            break;
                        case 2202: //(* cam file was created with opposite options for "machine" ans "virtual machine" *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Datei wurde mit falscher Übersetzungs-Option erstellt"));
                            }
                            break;
                        case 2203: //(* cam file was created with another version of the NCCOMPILER. *   * e.g. It was created with a file from the deliverance in october, and should be read by ElreVia libs from today. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Datei und Bibliothek haben verschiedene Versionen"));
                            }
                            break;
                        case 2204: //(* file ended early. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "unerwartetes Dateiende"));
                            }
                            break;
                        case 3001:
                            {
                                errorstring.__MOVE(new __IecString(100, "Parameter-Auslese-Kanal belegt"));
                            }
                            break;
                        case 3002:
                            {
                                errorstring.__MOVE(new __IecString(100, "Datei kann nicht erzeugt werden"));
                            }
                            break;
                        case 3003:
                            {
                                errorstring.__MOVE(new __IecString(100, "Fehler beim Lesen der Parameter"));
                            }
                            break;
                        case 3004:
                            {
                                errorstring.__MOVE(new __IecString(100, "Timeout beim Vorbereiten der Parameterliste"));
                            }
                            break;
                        case 5000: //(* denominator for encoder zero *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Nenner der Encoderumrechnung 0"));
                            }
                            break;
                        case 5001: //(* another FB wanted to control the encoder axis *)
                            {
                                errorstring.__MOVE(new __IecString(100, "anderer FB wollte Encoder-Achse steuern"));
                            }
                            break;
                        case 5002: //(* Filter depth invalid *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Filtertiefe unzulässig"));
                            }
                            break;
                        case 10000:	// (* pointer to point buffer too small. Can't host all objects from poqDataIn. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Buffer für Punkte muss größer sein als Anzahl Elemente in poqDataIn."));
                            }
                            break;
                        case 10001:	// (* poqDataIn is filled but finalize-flag not set. Not a complete path. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "poqDataIn ist voll aber nicht abgeschlossen."));
                            }
                            break;
                        case 11000:	// (* axisgroup is in the wrong state for the requested operation. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die Achsgruppe befindet sich im falschen Zustand."));
                            }
                            break;
                        case 11001:	// (* axisgroup is in the wrong state for the requested operation. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Es wurden mehr Achsen hinzugefügt als erlaubt."));
                            }
                            break;
                        case 11002:	// (* axisgroup is in the wrong state for the requested operation. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die Dynamik-Grenzen einer Achse sind ungültig (fSWMaxVelocity/Acceleration/Deceleration/Jerk)."));
                            }
                            break;
                        case 11004:	// (* The given coordinate system is invalid for the requested operation. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Das angegebene Koordinatensystem ist für die Operation nicht gültig."));
                            }
                            break;
                        case 11005: // (* a single axis is in state error. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Eine Achse ist im Fehler."));
                            }
                            break;
                        case 11006: // (* the given buffer mode is not supported. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Der angegebene Buffer-Mode wird nicht unterstützt."));
                            }
                            break;
                        case 11007:	// (* the dynamic factor is not in the range ]0 .. 1]. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Der Dynamik-Faktor ist nicht im Bereich ]0 .. 1]."));
                            }
                            break;
                        case 11008:	// (* the dynamic limits of the requested movement are invalid. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die Dynamik-Grenzen der Bewegung sind ungültig."));
                            }
                            break;
                        case 11009: // (* The given axis is not an axis of the axisgroup. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die Achse gehört nicht zur Achsgruppe."));
                            }
                            break;
                        case 11010: // (* The requested operation is not supported. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die Operation wird nicht unterstützt."));
                            }
                            break;
                        case 11011: // (* No kinematic configuration has been configured. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Es wurde keine kinematische Transformation konfiguriert."));
                            }
                            break;
                        case 11012: // (* The number of axes in the group does not match the params of the kinematic transformation. E.g. too few axes for a 5 dof transformation. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die Anzahl der Achsen stimmt nicht mit dem Bedarf der kinematischen Transformation überein."));
                            }
                            break;
                        case 11013: // (* A single axis has been commanded meanwhile, what caused the error. However, with buffered commands only *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Eine koordinierte Bewegung wurde durch eine Einzelachsbewegung unterbrochen."));
                            }
                            break;
                        case 11014: // (* The coordinated movement of the axes interpolation failed. the axes were stopped. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Fehler beim Folgen der berechneten Sollwerte."));
                            }
                            break;
                        case 11015: // (* An axisgroup can not be master of two slave axisgroups. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Eine Achsgruppe darf nur von einer Master-Gruppe abhängen."));
                            }
                            break;
                        case 11016: // (* An axisgroup (slave) can not depend on another axisgroup (slave) which depends on itself (recursion). *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Eine Achsgruppe A darf nicht von einer Achsgruppe abhängen, die wiederum von A abhängt."));
                            }
                            break;
                        case 11017: // (* Dependant axisgroups must be executed in the same task. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Abhängige Achsgruppen müssen derselben Bustask zugeordnet sein."));
                            }
                            break;
                        case 11018:	// (* An axis belonging to an axisgroup must be executed in the same task. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Alle Achsen einer Achsgruppe müssen derselben Bustask zugeordnet sein wie die Achsgruppe."));
                            }
                            break;
                        case 11019: // (* The pcs (dynamic pcs) of an axisgroup can only be used by one function block at a time. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Erneute Ausführeng des FB während das PCS noch von gepufferten Bewegungsbefehlen verwendet wird."));
                            }
                            break;
                        case 11020: // (* A previously called motion command with the same pcs triggered an error. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Fehler während vorangehender Bewegung."));
                            }
                            break;
                        case 11021: // (* A FB was given an invalid parameter. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Parameter eines administrativen FBs ungültig."));
                            }
                            break;
                        case 11022: // (* One of the axes of the axis group uses an unsupported ramp type. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Eine Achse verwendet einen nicht unterstützten Rampentyp. (trapez oder quadratisch sind unterstützt)"));
                            }
                            break;
                        case 11023: // (* A FB was given an invalid parameter. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Der Transition-Parameter ist ungültig."));
                            }
                            break;
                        case 11024: // (* Unexpected error in the state machine of the axis group. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Interner Fehler in der Zustandsmaschine der Achsgruppe"));
                            }
                            break;
                        case 11025: // (* In tracking mode, it is not possible to follow the path without exceeding the axis limits. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "CP-Tracking: Kann die Bahn nicht einhalten."));
                            }
                            break;
                        case 11026: // (* GroupContinue: The current position is not compatible with the movement queue stored in the continue data. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "MC_GroupContinue: momentane Position mit continueData nicht kompatibel"));
                            }
                            break;
                        case 11027: // (* GroupContinue: The movement queue in the axis group is too big and does not fit into the allocated continue data. (see external buffer). *)
                            {
                                errorstring.__MOVE(new __IecString(100, "MC_GroupContinue: Bewegungs-Queue in Achsgruppe zu groß für continueData (externer Buffer?)"));
                            }
                            break;
                        case 11028: // (* GroupContinue: The checksum stored in the continue data doesn't fit to the current length. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "MC_GroupContinue: falsche Prüfsumme in den Continue-Daten."));
                            }
                            break;
                        case 11100: // (* Some unexpected error in the kernel. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Interner Fehler im Kernel."));
                            }
                            break;
                        case 11101: // (* Taskcycletime must be positive. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Taskzykluszeit muss positiv sein."));
                            }
                            break;
                        case 12000: // (* invalid parameter configuration of the cp planer *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Ungültige Parametereinstellungen."));
                            }
                            break;
                        case 12001: // (* position outside the (planar) working area of the cp planner *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Position außerhalb des Arbeitsbereichs."));
                            }
                            break;
                        case 12002: // (* orientation kinematics unable to cope with position kinematics *)
                            {
                                errorstring.__MOVE(new __IecString(100, "für Orientierungs-Kinematik ungültige Positionier-Kinematik"));
                            }
                            break;
                        case 12003: // (* the configured kinematics need to be initialised (called SMC_InitKinematic) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die konfigurierte Kinematik muss initialisiert werden."));
                            }
                            break;
                        case 12100: // (* the cache of the CP planner is too small and must be increased *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Der Cache des CP-Planers ist zu klein"));
                            }
                            break;
                        case 12101: // (* evaluating a position on a geometric element yielded an error *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Fehler bei Auswertung der Position auf einem Bahnelement"));
                            }
                            break;
                        case 12102: // (* the internal queue for the X error - stat is not continuable *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Nicht fortsetzbarer Zustand erreicht (interner Fehler)"));
                            }
                            break;
                        case 12103: // (* the maximal trajectory length exceeded *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Maximale Länge der Trajektorie wurde überschritten (interner Fehler)"));
                            }
                            break;
                        case 12104: // (* the path acceleration exceeded its limit *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Bahnbeschleunigung zu groß (ungültiger Zustand, interner Fehler)"));
                            }
                            break;
                        case 12105: // (* the maximal number of iterations exceeded *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Maximale Anzahl an Iterationen überschritten (interner Fehler)"));
                            }
                            break;
                        case 12106: // (* no traectory could be computed *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Es konnte keine Trajektorie bestimmt werden (interner Fehler)"));
                            }
                            break;
                        case 12107: // (* the out_queue is full *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die Out-Queue ist voll (interner Fehler)"));
                            }
                            break;
                        case 12108: // (* underrun in the queue *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Queue ist leergelaufen"));
                            }
                            break;
                        case 12109: // (* invalid queue (size = 0 or pointer not set) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Ungültige Queue (Größe oder Zeiger)"));
                            }
                            break;
                        case 12110: // (* an invalid internal state occured while blending two cp - movements *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Interner Fehler beim Blending von CP-Bewegungen"));
                            }
                            break;
                        case 12111: // (* points too close to each other *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die drei Punkte für den Kreisbogen sind kollinear."));
                            }
                            break;
                        case 12112: // (* points too close to each other *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Der Mittelpunkt liegt nicht auf der Mittelsenkrechten von Start- und Zielpunkt."));
                            }
                            break;
                        case 12113: // (* the distance of the points is zero *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Der Radius ist null."));
                            }
                            break;
                        case 12114: // (* the distance of the points is larger than allowed *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Abstand von Start- und Zielpunkt ist größer als der Durchmesser."));
                            }
                            break;
                        case 12115: // (* the creation of a splinewas */
                            {
                                errorstring.__MOVE(new __IecString(100, "Start- und Zielpunkg sind gleich (SMC_Circ_Mode.Radius)."));
                            }
                            break;
                        case 12116: // (* the spline approximating the blending between two way elements is degenerated *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Der Verschleif-Spline ist degeneriert (zu kurz oder nicht-regulär)"));
                            }
                            break;
                        case 12117: // (* the bahn element could not be created because it is too short *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Das Bahnelement konnte nicht erzeugt werden, da es zu kurz ist."));
                            }
                            break;
                        case 12118: // (* the geomatric info domain could not find the element to cut at for abortng normal movement *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die Bahn konnte für die unterbrechende Bewegung nicht gekürzt werden (interner Fehler)."));
                            }
                            break;
                        case 12119: // (* invalid angular velocity or angular acceleration *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Ungültige Winkelgeschwindigkeit/-Beschleunigung (Quaternion mit reellem Anteil, interner Fehler)."));
                            }
                            break;
                        case 12120: // (* invalid orientation *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Ungültige Orientierung (Matrix nicht orthonormal oder Quaternion mit Länge <> 1, interner Fehler)."));
                            }
                            break;
                        case 12121: // (* Timeout exceeded while blending *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die vorgegebene Berechnungsdauer wurde überschritten (interner Fehler)."));
                            }
                            break;
                        case 12122: // (* Axis error *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Achsgrenze verletzt. (Zu nahe an Singularität oder Endlage überschritten?)"));
                            }
                            break;
                        case 12123: // (* The kinematic configuration of the start position differs from the current configuration. Maybe a singularity has been crossed. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die kinematische Konfiguration der Startposition unterscheidet sich von der aktuellen."));
                            }
                            break;
                        case 12124: // (* The kinematic configuration of the end position differs from the current configuration. Maybe a singularity has been crossed. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die kinematische Konfiguration der Endposition unterscheidet sich von der aktuellen."));
                            }
                            break;
                        case 12125: // (* The kinematic configurations of the start position differs from the kinematic configuration of the end position. Maybe one has been manipulated manually? *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die kinematischen Konfigurationen von Start- und Endposition unterscheiden sich."));
                            }
                            break;
                        case 12126: // (* the cp planer did not receive an axis limit state *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die Bustask hat die Halt-Daten nicht bekommen."));
                            }
                            break;
                        case 12127: // (* RHSIPO: Halt trajectory could not be found inside interval *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die Bremstrajektorie konnte nicht im Intervall bestimmt werden (interner Fehler)."));
                            }
                            break;
                        case 12128: // (* The kinematics does not support the orientation mode "Axis" for path movements. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Die Kinematik unterstützt den Orientierungs-Modus \"Axis\" für Bahnbewegungen nicht."));
                            }
                            break;
                        case 12129: // (* The orientation mode "Axis" is not supported for CP movements with dynamic PCS (tracking). *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Orientierungs-Modus \"Axis\": für Bahnbewegungen mit dynamischen PCS (Tracking) nicht möglich."));
                            }
                            break;
                        case 12130: // (* An invalid path element has been created (internal error) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Es wurde ein ungültiges Bahnelement erzeugt (interner Fehler)."));
                            }
                            break;
                        case 12131: // (* The transition between two path elements is not G2 continuous, and there is no stop (internal error) *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Übergang zwischen Bahnelementen ist nicht G2-stetig und es wird nicht angehalten (interner Fehler)"));
                            }
                            break;
                        case 12132: // (* Axis orientation interpolation: configuration of offset position kinematics differs. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Axis orientation interpolation: Konfiguration der Positions-Kinematik mit Offset unterschiedlich."));
                            }
                            break;
                        case 12133: // (* Kinematics does not support offset interface 2 (ISMPositionKinematics_Offset2). Internal error. *)
                            {
                                errorstring.__MOVE(new __IecString(100, "Kinematik implementiert nicht ISMPositionKinematics_Offset2 (interner Fehler)."));
                            }
                            break;
                        // This is the German counterpart of the English default. The wording
                        // differs: "Unbekannter Fehler" is used here and "Unknown error ID" in
                        // English.
                        default:
                            {
                                errorstring.__MOVE(new __IecString(100, "Unbekannter Fehler"));
                            }
                            break;
                    }
                }
                // The same instance that was built at the top of the method is returned whichever
                // branch ran.
                return errorstring;
            }
        }
        #endregion
    }
}
