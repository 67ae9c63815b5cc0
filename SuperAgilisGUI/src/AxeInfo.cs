/*
 * Wraps one axis of a motion controller reached through a SuperAGILIS port object. It caches the
 * axis's state and positions and offers methods that send commands through Port. Every Port call
 * returns an int code where 0 means success, and every Port call here passes 1 as its first
 * argument. Failures are logged with the returned error text; successes go through LogCmdOk, which
 * queries the device's last-error text before logging. RefreshAxeInfoFromDevice polls state,
 * position and, in the ready closed-loop state, position and referencing flag, raising the On...
 * delegates only when values change. CallBackLog must be set before any command is sent, because
 * logging calls it without a null check.
 */
using System;
using CommandInterfaceSuperAGILIS;




namespace SuperAgilisGUI
{
    class AxeInfo
    {
        public readonly int AxeNum;
        public String Name = "";
        public String Version;
        /// <summary>
        /// Its Encoder flag decides whether GetEncoderPosRelative subtracts the software zero
        /// OpenLoopZeroPos.
        /// </summary>
        public ModelFeatures Features;
        /// <summary>
        /// Null means no device is attached: most command methods return at once without logging,
        /// and IsAxeConnected reports this.
        /// </summary>
        public SuperAGILIS Port;
        /// <summary>
        /// Last position read in RefreshAxeInfoFromDevice, or set through
        /// ChangeOpenLoopTraveledPos.
        /// </summary>
        double EncoderPosition;  // Relative to zero.
        /// <summary>
        /// Software zero for models without an encoder: with EncoderPosition 12.5 and
        /// OpenLoopZeroPos 10.0, GetEncoderPosRelative returns 2.5.
        /// </summary>
        double OpenLoopZeroPos;
        /// <summary>
        /// Set from the polled position while moving closed loop or referencing, and from the
        /// PA_Get reading in the ready closed-loop state.
        /// </summary>
        double ClosedLoopPosition;
        public bool IsReferenced;

        public double PrecisionLimitNeg;
        public double PrecisionLimitPos;

        /// <summary>
        /// True when the last referencing reading in RefreshAxeInfoFromDevice was nonzero.
        /// </summary>
        public bool LastRfs;

        /// <summary>
        /// Compared with each polled state so that OnControllerState fires only on a change;
        /// LastStateSimple is derived at the same moment and drives the branches in DoJog and
        /// RefreshAxeInfoFromDevice.
        /// </summary>
        public EControllerState LastState;
        public EControllerSimpleState LastStateSimple;
        /// <summary>
        /// NoError when the polled controller-error string is empty; otherwise parsed by Helpers.
        /// </summary>
        public EControllerError TsErrorCode;

        /// <summary>
        /// Makes the first referencing reading raise OnReferencingChange even when it matches the
        /// default LastRfs of false.
        /// </summary>
        bool FirstUpdate = true;

        public delegate void DelegateLogCallback(ELogType LogType, String Msg);
        public DelegateLogCallback CallBackLog;

        public delegate void DelegateControllerStateChange(AxeInfo Sender);
        /// <summary>
        /// Every delegate below is null-checked before it is invoked, so listeners are optional.
        /// </summary>
        public DelegateControllerStateChange OnOpenLoopPosition;
        public DelegateControllerStateChange OnClosedLoopPosition;
        public DelegateControllerStateChange OnControllerState;
        public DelegateControllerStateChange OnReferencingChange;

        /// <summary>
        /// Used only to format numbers in log text; Port receives the unformatted doubles.
        /// </summary>
        public string FormatStr = "F6";
        //--------------------------------------------------------------------------
        public AxeInfo(int _AxeNum, String _Name)
        {
            AxeNum = _AxeNum;
            Name = _Name;

            // Placeholder features so Features.Encoder can be read before a device is identified.
            Features = new ModelFeatures("NoDevice", false, 0);
        }


        //--------------------------------------------------------------------------
        void LogCmdOk(String Cmd)
        {
            // The log level hinges on the exact text "No error"; any other reply, including an
            // empty one, is logged as an error.
            String Err = GetLastError();
            if (Err == "No error")
                CallBackLog(ELogType.LogInfo, "Axe " + Name + ", Command " + Cmd + " : " + Err);
            else
                CallBackLog(ELogType.LogError, "Axe " + Name + ", Command " + Cmd + " : " + Err);
        }
        //--------------------------------------------------------------------------
        void LogCmdError(String Cmd, String Error)
        {
            CallBackLog(ELogType.LogError, "Axe " + Name + ", Command " + Cmd + " Error : " + Error);
        }
        //--------------------------------------------------------------------------
        void LogLastError(String InErr)
        {
            String ErrMsg, ErrCode;
            // ErrCode is discarded; only ErrMsg reaches the log.
            Port.TB(1, InErr, out ErrCode, out ErrMsg);
            CallBackLog(ELogType.LogError, "Axe " + Name + " Error Info : " + ErrMsg);
        }
        //--------------------------------------------------------------------------
        public bool IsAxeConnected()
        {
            return Port != null;
        }
        //--------------------------------------------------------------------------
        public void ResetZeroPos(double NewZeroPos)
        {
            // On a real change, the unchanged EncoderPosition is passed back through
            // ChangeOpenLoopTraveledPos so OnOpenLoopPosition fires and listeners re-read the
            // relative position.
            if (NewZeroPos != this.OpenLoopZeroPos)
            {
                this.OpenLoopZeroPos = NewZeroPos;
                ChangeOpenLoopTraveledPos(this.EncoderPosition);
            }
        }
        //--------------------------------------------------------------------------
        public double GetRawEncoderPos()
        {
            return EncoderPosition;
        }

        //--------------------------------------------------------------------------
        public double GetEncoderPosRelative()
        {
            // With an encoder the raw reading is returned as is and the software zero is ignored.
            if (Features.Encoder)
                return EncoderPosition;
            else
                return EncoderPosition - OpenLoopZeroPos;
        }
        //--------------------------------------------------------------------------
        public double GetClosedLoopPosition()
        {
            return ClosedLoopPosition;
        }

        //--------------------------------------------------------------------------
        public void ChangeOpenLoopTraveledPos(double Value)
        {
            // Unlike ChangeClosedLoopPosition, this raises the event on every call;
            // RefreshAxeInfoFromDevice checks for a change before calling it.
            EncoderPosition = Value;
            if (OnOpenLoopPosition != null)
                OnOpenLoopPosition(this);
        }
        //--------------------------------------------------------------------------
        public void ChangeClosedLoopPosition(double NewPosition)
        {
            // Equal values are ignored, so OnClosedLoopPosition fires only on a change.
            if (NewPosition != ClosedLoopPosition)
            {
                ClosedLoopPosition = NewPosition;
                if (OnClosedLoopPosition != null)
                    OnClosedLoopPosition(this);
            }
        }
        //--------------------------------------------------------------------------
        public bool IsInstrumentOnPort()
        {
            String FullReply, TrError;
            // The reply is discarded; the result is true exactly when the call returns 0. Port is
            // not null-checked here.
            int Err = Port.VE(1, out FullReply, out TrError);
            return Err == 0;
        }
        //--------------------------------------------------------------------------
        public void Cmd_Reset()
        {
            String TrError;
            int Err = Port.RS(1, out TrError);
            if (Err != 0)
            {
                LogCmdError("RS", TrError);
                return;
            }

            LogCmdOk("RS");
        }
        //--------------------------------------------------------------------------
        public String GetLastError()
        {
            String Answer;
            // Sends the raw query "1TB?" and strips the reply. Example: a 12-character reply after
            // TrimEnd returns its last 7 characters; a reply of five characters or fewer comes
            // back whole.
            if (Port.WriteToInstrument("1TB?", out Answer) != 0)
                LogCmdError("TB?", "");

            Answer = Answer.TrimEnd();
            if (Answer.Length > 5)
                return Answer.Substring(5);
            else
                return Answer;
        }
        //--------------------------------------------------------------------------
        public String GetVersion()
        {
            // Version is cached: null means it has not been fetched yet, so the device is queried
            // only once per successful read.
            if (Version == null)
            {
                String ErrMsg;
                // The reply is kept in Version and trimmed before being returned.
                int Err = Port.VE(1, out Version, out ErrMsg);
                if (Err != 0)
                    LogCmdError("VE", ErrMsg);
                else
                    LogCmdOk("Firmware version : " + Version);
                Version = Version.Trim();
            }

            return Version;
        }
        //--------------------------------------------------------------------------
        public void Cmd_OR()
        {
            if (Port == null)
                return;

            String TrError;
            int Err = Port.OR(1, out TrError);
            if (Err != 0)
            {
                LogCmdError("OR", TrError);
                return;
            }

            LogCmdOk("OR");
        }
        //--------------------------------------------------------------------------
        public void Cmd_OL()
        {
            if (Port == null)
                return;

            String TrError;
            int Err = Port.OL(1, out TrError);
            if (Err != 0)
            {
                LogCmdError("OL", TrError);
                return;
            }

            LogCmdOk("OL");
        }
        //--------------------------------------------------------------------------
        public void Cmd_MM(int State)
        {
            if (Port == null)
                return;

            String TrError;
            int Err = Port.MM_Set(1, State, out TrError);
            if (Err != 0)
            {
                LogCmdError("MM" + State.ToString(), TrError);
                return;
            }

            LogCmdOk("MM" + State.ToString());
        }
        //--------------------------------------------------------------------------
        public void GetSLSR(out double EorMin, out double EorMax)
        {
            // Outputs are zeroed first, so callers get 0 and 0 when no port is attached.
            EorMin = EorMax = 0;
            if (Port == null)
                return;

            String TrError;
            int Err = Port.SL_Get(1, out EorMin, out TrError);
            if (Err != 0)
            {
                LogCmdError("SL?", TrError);
            }
            else
                LogCmdOk("SL?");

            // Runs even when the SL_Get query failed, so one bound can still be read when the
            // other fails.
            Err = Port.SR_Get(1, out EorMax, out TrError);
            if (Err != 0)
            {
                LogCmdError("SR?", TrError);
                return;
            }
            else
                LogCmdOk("SR?");
        }
        //--------------------------------------------------------------------------
        public void DoJog(int Speed, int FineSpeed)
        {
            if (Port == null)
                return;

            // Speed 1 or -1 first stops the axis unless it is ready in open loop, then sets XU to
            // -FineSpeed,FineSpeed. Example: Speed -1 and FineSpeed 5 send ST (if needed), XU-5,5
            // and then JA-1. Other speeds go straight to JA_Set.
            if (Speed == 1 || Speed == -1)
            {
                if (LastStateSimple != EControllerSimpleState.ReadyOpenLoop)
                    Cmd_ST();
                Cmd_SetXU(-FineSpeed, FineSpeed);
            }
            String TrError;
            int Err = Port.JA_Set(1, Speed, out TrError);
            if (Err != 0)
            {
                LogCmdError("JA" + Speed.ToString(), TrError);
                return;
            }

            LogCmdOk("JA" + Speed.ToString());
        }
        //--------------------------------------------------------------------------
        public void Cmd_SetXU(int Neg, int Pos)
        {
            // Port is not null-checked here, so callers such as DoJog must already have confirmed
            // it is set.
            String TrError;
            int Err = Port.XU_Set(1, Neg, Pos, out TrError);
            if (Err != 0)
            {
                LogCmdError("XU" + Neg.ToString() + "," + Pos.ToString(), TrError);
                return;
            }
            LogCmdOk("XU" + Neg.ToString() + "," + Pos.ToString());
        }
        //--------------------------------------------------------------------------
        public Tuple<int, int> Cmd_GetXU()
        {
            if (Port == null)
                return new Tuple<int, int>(0, 0);

            String TrError;
            // Neg and Pos start at 0 and are returned even when the query fails.
            int Pos, Neg = Pos = 0;
            int Err = Port.XU_Get(1, out Neg, out Pos, out TrError);
            if (Err != 0)
                LogCmdError("XU?", TrError);
            else
                LogCmdOk("XU?");

            // Item1 is Neg and Item2 is Pos.
            return new Tuple<int, int>(Neg, Pos);
        }
        //--------------------------------------------------------------------------
        public void Cmd_XS()
        {
            if (Port == null)
                return;

            String TrError;
            int Err = Port.XS(1, out TrError);
            if (Err != 0)
            {
                LogCmdError("XS", TrError);
                return;
            }

            LogCmdOk("XS");
        }
        //--------------------------------------------------------------------------
        public void SetScanValue(double Value)
        {
            if (Port == null)
                return;

            String TrError;
            int Err = Port.XN_Set(1, Value, out TrError);
            if (Err != 0)
            {
                // Logged with two decimals rather than FormatStr.
                LogCmdError("XN" + Value.ToString("F2"), TrError);
                return;
            }
            else
                LogCmdOk("XN" + Value.ToString("F2"));
        }
        //--------------------------------------------------------------------------
        public void MoveStepping(int Frequency, int Steps)
        {
            if (Port == null)
                return;

            String TrError;

            // A failed XF_Set is logged but does not stop XR from being sent.
            int Err = Port.XF_Set(1, Frequency, out TrError);
            if (Err != 0)
                LogCmdError("XF" + Frequency.ToString(), TrError);
            else
                LogCmdOk("XF" + Frequency.ToString());

            Err = Port.XR(1, Steps, out TrError);
            if (Err != 0)
            {
                LogCmdError("XR" + Steps.ToString(), TrError);
                return;
            }

            LogCmdOk("XR" + Steps.ToString());
        }
        //--------------------------------------------------------------------------
        public void MoveAbsolute(double Position)
        {
            if (Port == null)
                return;

            String TrError;
            int Err = Port.PA_Set(1, Position, out TrError);
            if (Err != 0)
            {
                LogCmdError("PA" + Position.ToString(FormatStr), TrError);
                return;
            }

            LogCmdOk("PA" + Position.ToString(FormatStr));
        }
        //--------------------------------------------------------------------------
        public void MoveRelative(double Increment)
        {
            if (Port == null)
                return;

            String TrError;
            int Err = Port.PR(1, Increment, out TrError);
            if (Err != 0)
            {
                LogCmdError("PR" + Increment.ToString(FormatStr), TrError);
                return;
            }
            LogCmdOk("PR" + Increment.ToString(FormatStr));
        }
        //--------------------------------------------------------------------------
        public void RefreshAxeInfoFromDevice()
        {
            if (Port == null)
                return;

            // Stays Unknown when TS fails, but it is only compared inside the success branch.
            EControllerState LastReceivedState = EControllerState.Unknown;
            String TrError, ControllerState, StateInfo;
            // Update controller state and error code.
            if (Port.TS(1, out ControllerState, out StateInfo, out TrError) != 0)
            {
                LogCmdError("TS", TrError);
            }
            else
            {
                // An empty error string means no error; any other text is mapped by
                // Helpers.ControllerErrorFromString.
                if (ControllerState.Length > 0)
                    TsErrorCode = Helpers.ControllerErrorFromString(ControllerState);
                else
                    TsErrorCode = EControllerError.NoError;
                LastReceivedState = Helpers.ControllerStateFromString(StateInfo);
                // The state and its simplified form are updated, and the listener is notified,
                // only on a change.
                if (LastState != LastReceivedState)
                {
                    LastState = LastReceivedState;
                    LastStateSimple = Helpers.SimplifyState(LastState);
                    if (OnControllerState != null)
                        OnControllerState(this);
                }
            }

            // Update encoder position in open and closed loop.
            double NewOpenLoopPosition;
            // A failed read or an unchanged value leaves EncoderPosition as it was. During a
            // closed-loop move or while referencing, the same reading also becomes the closed-loop
            // position.
            if (Port.TP(1, out NewOpenLoopPosition, out TrError) == 0 && NewOpenLoopPosition != EncoderPosition)
            {
                ChangeOpenLoopTraveledPos(NewOpenLoopPosition);
                if (LastStateSimple == EControllerSimpleState.MovingClosedLoop ||
                    LastStateSimple == EControllerSimpleState.Referencing)
                    ChangeClosedLoopPosition(NewOpenLoopPosition);
            }

            // Tests LastStateSimple, which keeps the previous poll's value if the TS call above
            // failed.
            if (LastStateSimple == EControllerSimpleState.ReadyClosedLoop)
            {
                // Update closed loop position.
                double ClosedLoopPos;
                if (Port.PA_Get(1, out ClosedLoopPos, out TrError) == 0)
                    ChangeClosedLoopPosition(ClosedLoopPos);

                // Update Referencing info.
                double Rfs;
                if (Port.RFS(1, out Rfs, out TrError) == 0)
                {
                    // Any nonzero reading counts as referenced.
                    bool NewRfs = !(Rfs == 0);
                    // Fires on a change, or once on the first successful reading because of
                    // FirstUpdate.
                    if (LastRfs != NewRfs || FirstUpdate)
                    {
                        FirstUpdate = false;
                        this.LastRfs = NewRfs;
                        if (OnReferencingChange != null)
                            OnReferencingChange(this);
                    }
                }
            }
        }
        //--------------------------------------------------------------------------
        public void DoRFH()
        {
            if (Port == null)
                return;

            String TrError;
            int Err = Port.RFH(1, out TrError);
            if (Err != 0)
                LogCmdError("RFH", TrError);
            else
                LogCmdOk("RFH");

            // Runs whether or not RFH succeeded, taking the EncoderPosition cached at the last
            // poll as the new software zero.
            ResetZeroPos(EncoderPosition);
        }
        //--------------------------------------------------------------------------
        public void DoRFP()
        {
            if (Port == null)
                return;

            String TrError;
            int Err = Port.RFP(1, out TrError);
            if (Err != 0)
                LogCmdError("RFP", TrError);
            else
                LogCmdOk("RFP");
            // As in DoRFH, the zero is reset from the cached position even after a failed command.
            ResetZeroPos(EncoderPosition);
        }
        //--------------------------------------------------------------------------
        public void DoRFM(double RefPos)
        {
            if (Port == null)
                return;

            String TrError;
            int Err = Port.RFM(1, RefPos, out TrError);
            if (Err != 0)
                LogCmdError("RFM" + RefPos.ToString(FormatStr), TrError);
            else
                LogCmdOk("RFM" + RefPos.ToString(FormatStr));

            // As in DoRFH, the zero is reset from the cached position even after a failed command.
            ResetZeroPos(EncoderPosition);
        }
        //--------------------------------------------------------------------------
        public void SetSLSR(double EorMin, double EorMax)
        {
            if (Port == null)
                return;

            // The SL and SR writes are sent between MM0 and MM1; each failure is logged and the
            // next step still runs, so MM1 is always sent.
            Cmd_MM(0);

            String TrError;
            int Err = Port.SL_Set(1, EorMin, out TrError);
            if (Err != 0)
                LogCmdError("SL" + EorMin.ToString(FormatStr), TrError);
            else
                LogCmdOk("SL" + EorMin.ToString(FormatStr));

            Err = Port.SR_Set(1, EorMax, out TrError);
            if (Err != 0)
                LogCmdError("SR" + EorMax.ToString(FormatStr), TrError);
            else
                LogCmdOk("SR" + EorMax.ToString(FormatStr));

            Cmd_MM(1);
        }
        //--------------------------------------------------------------------------
        public void Cmd_ST()
        {
            if (Port == null)
                return;
            
            String TrError;
            // Also called by DoJog before setting the fine-speed limits when the axis is not ready
            // in open loop.
            int Err = Port.ST(1, out TrError);
            if (Err != 0)
            {
                LogCmdError("ST", TrError);
                return;
            }

            LogCmdOk("ST");
        }
    }
}
