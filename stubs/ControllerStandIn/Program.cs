// Stand-in for one piezo stage controller (no device exists here). It speaks the controller's
// line protocol on stdin/stdout, as SuperAGILIS.cs builds the commands and decodes the replies;
// stubs/start-controller.sh serves it on a pseudo-terminal through socat.
// Commands are address + mnemonic + arguments ended by CR LF. Only queries get a reply, one line
// starting with address + mnemonic; set and motion commands are never answered.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ControllerStandIn
{
    class Controller
    {
        static readonly string[] Mnemonics =
        {
            "AC", "DB", "DDT", "DDS", "DDX", "FSR", "FSM", "HT", "ID", "IF", "JA", "KF", "KI", "KP", "KO", "KS",
            "MM", "MS", "MT", "OL", "OR", "ORM", "PA", "PR", "PW", "RFD", "RFT", "RFV", "RFS", "RFH", "RFP", "RFM",
            "RS", "RT", "SA", "SL", "SR", "SSD", "SSP", "SSN", "SSK", "SSI", "SST", "ST", "SU", "TB", "TE", "TH",
            "TOD", "TOT", "TP", "TS", "VA", "VE", "XF", "XN", "XR", "XS", "XU", "ZT",
        };

        static readonly Dictionary<char, string> ErrorTexts = new Dictionary<char, string>
        {
            { '@', "No error" },
            { 'A', "Unknown command" },
            { 'B', "Parameter missing or out of range" },
            { 'C', "Target outside the travel limits" },
            { 'D', "Command not allowed in this state" },
            { 'E', "Command not allowed without encoder" },
        };

        // TS state codes, the values of EControllerState in hex.
        const int ReadyReset = 0x0A, ReadyAfterStepping = 0x0C, ReadyAfterConfig = 0x0D, ReadyAfterJogging = 0x0F,
                  ReadyAfterScanning = 0x10, ReadyAfterClosedLoop = 0x11, Configuration = 0x14, MovingOpenLoop = 0x28,
                  MovingClosedLoop = 0x29, ReadyClosedLoop = 0x32, ReadyAfterMoving = 0x33, ReadyAfterDisable = 0x34,
                  ReadyAfterReferencing = 0x35, Disabled = 0x3C, DisabledAfterMoving = 0x3D, Jogging = 0x46, Scanning = 0x50;

        // One step of full amplitude (100) moves an encoder stage by 1 µm.
        const double MmPerFullStep = 0.001;

        readonly string Model;
        readonly bool Encoder;
        readonly int Travel;
        readonly Dictionary<string, string> Parameters = new Dictionary<string, string>();
        readonly Stopwatch Clock = Stopwatch.StartNew();

        int State = ReadyReset;
        char LastError = '@';
        bool Referenced;
        // Traveled position: mm with an encoder, a step count without.
        double Position;
        double Target;
        // Motion in progress: a move from MoveStart to Target between two clock times, or a jog.
        double MoveStart, MoveBeginTime, MoveEndTime;
        int JogSpeed;
        double ScanOrigin;

        public Controller(string model)
        {
            Model = model;
            // Encoder and travel come only from the model text: a trailing P gives an encoder, and
            // all of its digits together give the travel. Any name is therefore accepted, even one
            // matching no real stage.
            Encoder = model.EndsWith("P");
            int.TryParse(new string(model.Where(char.IsDigit).ToArray()), out Travel);
            string[] defaults =
            {
                "AC=10", "DB=-0.5,0.5", "DDT=0", "DDS=0,0", "DDX=0", "HT=0", "ID=" + model, "KF=0,0,0,0", "KI=0",
                "KP=0", "KO=0", "KS=0", "MT=10", "PW=0", "SA=1", "SSD=0", "SSP=0", "SSN=0", "SSK=0,0", "SSI=0",
                "SST=0", "SU=0.0001", "TOD=0", "TOT=10", "VA=5", "XF=1000", "XN=0", "XU=-50,50",
                "SL=" + Format(-Travel / 2.0), "SR=" + Format(Travel / 2.0),
            };
            foreach (string d in defaults)
                Parameters[d.Substring(0, d.IndexOf('='))] = d.Substring(d.IndexOf('=') + 1);
        }

        static string Format(double v)
        {
            return v.ToString(CultureInfo.InvariantCulture);
        }

        double Now { get { return Clock.Elapsed.TotalSeconds; } }

        double Number(string name)
        {
            return double.Parse(Parameters[name].Split(',')[0], CultureInfo.InvariantCulture);
        }

        /// <summary>Distance of n steps at the amplitude XU gives for their direction.</summary>
        double StepDistance(double steps)
        {
            if (!Encoder)
                return steps;
            string[] xu = Parameters["XU"].Split(',');
            double amplitude = Math.Abs(double.Parse(xu[steps < 0 ? 0 : 1], CultureInfo.InvariantCulture));
            return steps * amplitude / 100 * MmPerFullStep;
        }

        static readonly double[] JogStepsPerSecond = { 0, 10, 100, 1000, 10000 };

        /// <summary>Brings the position and state up to the current time.</summary>
        void Update()
        {
            double now = Now;
            // Motion here is a straight line in time, with the duration set from VA for PA and PR
            // and from XF for XR. Stored settings such as AC, KP and KI are kept and echoed back
            // but never change the motion, as they would on a real controller.
            if (State == MovingClosedLoop || State == MovingOpenLoop)
            {
                if (now >= MoveEndTime)
                {
                    Position = Target;
                    State = State == MovingClosedLoop ? ReadyAfterMoving : ReadyAfterStepping;
                }
                else
                    Position = MoveStart + (Target - MoveStart) * (now - MoveBeginTime) / (MoveEndTime - MoveBeginTime);
            }
            else if (State == Jogging)
            {
                Position = MoveStart + StepDistance(Math.Sign(JogSpeed) * JogStepsPerSecond[Math.Abs(JogSpeed)] * (now - MoveBeginTime));
                if (Encoder)
                    Position = Math.Max(Number("SL"), Math.Min(Number("SR"), Position));
            }
        }

        /// <summary>TS error word: bit 0x0100 when an encoder stage stands at its negative limit, 0x0200 at its positive one.</summary>
        int ErrorWord()
        {
            int word = 0;
            if (Encoder && Position <= Number("SL")) word |= 0x0100;
            if (Encoder && Position >= Number("SR")) word |= 0x0200;
            return word;
        }

        bool IsReadyOpenLoop { get { return State < Configuration; } }
        bool IsReadyClosedLoop { get { return State >= ReadyClosedLoop && State <= ReadyAfterReferencing; } }

        void StartMove(double target, int movingState, double duration)
        {
            MoveStart = Position;
            Target = target;
            MoveBeginTime = Now;
            MoveEndTime = MoveBeginTime + duration;
            State = movingState;
        }

        void Stop()
        {
            if (State == MovingClosedLoop)
                State = ReadyAfterMoving;
            else if (State == MovingOpenLoop)
                State = ReadyAfterStepping;
            else if (State == Jogging)
                State = ReadyAfterJogging;
            else if (State == Scanning)
                State = ReadyAfterScanning;
            Target = Position;
            JogSpeed = 0;
        }

        /// <summary>Handles one command line; returns the reply line, or null when none is due.</summary>
        public string Handle(string line)
        {
            line = line.Trim().ToUpperInvariant();
            int digits = 0;
            while (digits < line.Length && char.IsDigit(line[digits]))
                digits++;
            string address = line.Substring(0, digits);
            // Only the controller whose address SA gives answers.
            if (digits > 0 && int.Parse(address) != (int)Number("SA"))
                return null;
            string mnemonic = Mnemonics.Where(m => line.Substring(digits).StartsWith(m))
                                       .OrderByDescending(m => m.Length).FirstOrDefault();
            if (mnemonic == null)
            {
                LastError = 'A';
                return null;
            }
            string argument = line.Substring(digits + mnemonic.Length).Trim();
            string echo = address + mnemonic;

            Update();
            try
            {
                return Execute(mnemonic, argument, echo);
            }
            catch (FormatException)
            {
                LastError = 'B';
                return null;
            }
        }

        string Execute(string mnemonic, string argument, string echo)
        {
            switch (mnemonic)
            {
                case "TS":
                    return echo + ErrorWord().ToString("X4") + State.ToString("X2");
                case "TP":
                    return echo + Format(Position);
                case "TH":
                    return echo + Format(Target);
                case "TE":
                    return echo + LastError;
                case "TB":
                    if (argument == "?" || argument == "")
                    {
                        char code = LastError;
                        LastError = '@';
                        return echo + code + " " + ErrorTexts[code];
                    }
                    return ErrorTexts.ContainsKey(argument[0]) ? echo + argument[0] + " " + ErrorTexts[argument[0]] : echo + argument;
                case "VE":
                    // The version text is fixed after the model name, whereas a real controller
                    // reports its own firmware version.
                    return echo + " " + Model + " 1.0.0";
                case "RFS":
                    return echo + (Referenced ? "1" : "0");
                case "RFT":
                    return echo + Travel;
                case "RFV":
                    return echo + Parameters["VA"];
                case "RT":
                    return echo + "25";
                case "IF":
                    return echo + "1";
                case "MS":
                    return echo + (State == MovingClosedLoop || State == MovingOpenLoop || State == Jogging ? "1" : "0");
                case "ZT":
                    return echo + string.Concat(Parameters.Select(p => " " + echo.Substring(0, echo.Length - 2) + p.Key + p.Value));
            }

            if (argument == "?")
            {
                switch (mnemonic)
                {
                    case "PA": return echo + Format(Target);
                    case "MM": return echo + (State == Disabled || State == DisabledAfterMoving ? "0" : "1");
                    case "JA": return echo + JogSpeed;
                }
                if (!Parameters.ContainsKey(mnemonic))
                {
                    LastError = 'A';
                    return null;
                }
                return echo + Parameters[mnemonic];
            }

            Command(mnemonic, argument);
            return null;
        }

        void Refuse(char code)
        {
            LastError = code;
        }

        void Command(string mnemonic, string argument)
        {
            double value = 0;
            if (argument.Length > 0 && !argument.Contains(",") && mnemonic != "ID")
                value = double.Parse(argument, NumberStyles.Float, CultureInfo.InvariantCulture);

            switch (mnemonic)
            {
                case "OR":
                    if (!Encoder) Refuse('E');
                    else if (!IsReadyOpenLoop) Refuse('D');
                    else { State = ReadyClosedLoop; Target = Position; }
                    return;
                case "OL":
                    if (!IsReadyClosedLoop) Refuse('D');
                    else State = ReadyAfterClosedLoop;
                    return;
                case "MM":
                    if (value == 0 && IsReadyClosedLoop) State = Disabled;
                    else if (value == 0 && State == MovingClosedLoop) { Stop(); State = DisabledAfterMoving; }
                    else if (value == 1 && (State == Disabled || State == DisabledAfterMoving)) State = ReadyAfterDisable;
                    else Refuse('D');
                    return;
                case "PW":
                    if (value == 1 && IsReadyOpenLoop) State = Configuration;
                    else if (value == 0 && State == Configuration) State = ReadyAfterConfig;
                    else if (value != 0) { Refuse('D'); return; }
                    Parameters["PW"] = argument;
                    return;
                case "PA":
                case "PR":
                    double target = mnemonic == "PA" ? value : Target + value;
                    if (!IsReadyClosedLoop) Refuse('D');
                    else if (target < Number("SL") || target > Number("SR")) Refuse('C');
                    else StartMove(target, MovingClosedLoop, Math.Abs(target - Position) / Number("VA"));
                    return;
                case "XR":
                    if (!IsReadyOpenLoop) Refuse('D');
                    else StartMove(Position + StepDistance(value), MovingOpenLoop, Math.Abs(value) / Number("XF"));
                    return;
                case "XS":
                    if (!IsReadyOpenLoop) Refuse('D');
                    else { State = Scanning; ScanOrigin = Position; }
                    return;
                case "XN":
                    Parameters["XN"] = argument;
                    if (State == Scanning)
                        Position = ScanOrigin + (Encoder ? value * MmPerFullStep : value);
                    return;
                case "JA":
                    if (value == 0 || State == Jogging && Math.Sign(value) != Math.Sign(JogSpeed)) Stop();
                    if (value == 0) return;
                    if (Math.Abs(value) > 4 || value != Math.Round(value)) Refuse('B');
                    else if (!IsReadyOpenLoop && !IsReadyClosedLoop && State != Jogging) Refuse('D');
                    else { MoveStart = Position; MoveBeginTime = Now; JogSpeed = (int)value; State = Jogging; }
                    return;
                case "ST":
                    Stop();
                    return;
                case "RFH":
                case "RFP":
                case "RFM":
                    if (!IsReadyOpenLoop && !IsReadyClosedLoop) { Refuse('D'); return; }
                    if (mnemonic == "RFM") Position = value;
                    if (mnemonic == "RFH") Position = 0;
                    Target = Position;
                    Referenced = true;
                    if (Encoder) State = ReadyAfterReferencing;
                    return;
                case "RS":
                    Stop();
                    State = ReadyReset;
                    Referenced = false;
                    LastError = '@';
                    return;
            }
            if (!Parameters.ContainsKey(mnemonic) || argument.Length == 0)
            {
                Refuse(Parameters.ContainsKey(mnemonic) ? 'B' : 'A');
                return;
            }
            // Values are only checked to parse as numbers. No range is checked, so a parseable but
            // out-of-range setting is never refused here, while a real controller refuses such
            // values.
            if (mnemonic != "ID")
                foreach (string v in argument.Split(','))
                    double.Parse(v, NumberStyles.Float, CultureInfo.InvariantCulture);
            Parameters[mnemonic] = argument;
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            Controller controller = new Controller(args.Length > 0 ? args[0] : "CONEX-SAG-LS32P");
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b != '\r' && b != '\n')
                {
                    line.Append((char)b);
                    continue;
                }
                if (line.Length == 0)
                    continue;
                string reply = controller.Handle(line.ToString());
                line.Clear();
                if (reply != null)
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(reply + "\r\n");
                    output.Write(bytes, 0, bytes.Length);
                    output.Flush();
                }
            }
        }
    }
}
