using System;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using Pelrevan.Communication.VCP;
using System.Windows.Forms;
using System.Linq;

namespace CommandInterfaceSuperAGILIS
{
	/// <summary>
	/// Class to wrap VCP communication with a Pelrevan "SuperAGILIS" piezo stage
	/// </summary>
	/// <remarks>
	/// The SuperAGILIS class has all of the methods to communicate with a superAGILIS piezo stage over USB.
	/// 
	/// In order to use the SuperAGILIS class methods, you first need to create an
	/// instance of the SuperAGILIS class, "SuperAGILIS instrument = new SuperAGILIS();" 
	/// 
	/// You can then search for connected instruments with "instrument.GetDevices()".  
	/// The COM port will be included in the returned devices strings.
	/// 
	/// After choosing a device to connect, you can open communications with "instrument.OpenInstrument()".
	/// </remarks>
	public class SuperAGILIS
	{
		#region Constants
		// Commands
		/// <summary>
		/// Command to ask about the instrument
		/// </summary>
		public const string QMark = "?";
		/// <summary>
		/// Command value AC (acceleration)
		/// </summary>
		public const string CMD_AC = "AC";
		/// <summary>
		/// Command value DB (dead band)
		/// </summary>
		public const string CMD_DB = "DB";
		/// <summary>
		/// Command value DDT (derivative action delay time)
		/// </summary>
		public const string CMD_DDT = "DDT";
		/// <summary>
		/// Command value DDS (differential corrector coefficient)
		/// </summary>
		public const string CMD_DDS = "DDS";
		/// <summary>
		/// Command value DDX (additional time delay applied for differential action in scanning mode)
		/// </summary>
		public const string CMD_DDX = "DDX";
		/// <summary>
		/// Command value FSR (set stage identifier by replacing default value by last stage connected with CLOSE-LOOP configuration)
		/// </summary>
		public const string CMD_FSR = "FSR";
		/// <summary>
		/// Command value FSM (move to a factory configuration)
		/// </summary>
		public const string CMD_FSM = "FSM";
		/// <summary>
		/// Command value HT (homing type and/or final motion direction)
		/// </summary>
		public const string CMD_HT = "HT";
		/// <summary>
		/// Command value ID (stage identifier)
		/// </summary>
		public const string CMD_ID = "ID";
		/// <summary>
		/// Command value IF (interpolation factor: microsteps count per encoder mark)
		/// </summary>
		public const string CMD_IF = "IF";
		/// <summary>
		/// Command value JA (jog mode amplitude disabling)
		/// </summary>
		public const string CMD_JA = "JA";
		/// <summary>
		/// Command value KF (feed forward coefficient)
		/// </summary>
		public const string CMD_KF = "KF";
		/// <summary>
		/// Command value KI (integral coefficient)
		/// </summary>
		public const string CMD_KI = "KI";
		/// <summary>
		/// Command value KP (proportional coefficient)
		/// </summary>
		public const string CMD_KP = "KP";
		/// <summary>
		/// Command value KO (offset friction compensation)
		/// </summary>
		public const string CMD_KO = "KO";
		/// <summary>
		/// Command value KS (integral saturation)
		/// </summary>
		public const string CMD_KS = "KS";
		/// <summary>
		/// Command value MM (MODE: MANUAL or AUTOMATIC)
		/// </summary>
		public const string CMD_MM = "MM";
		/// <summary>
		/// Command value MS (motion status)
		/// </summary>
		public const string CMD_MS = "MS";
		/// <summary>
		/// Command value MT (motion timeout)
		/// </summary>
		public const string CMD_MT = "MT";
		/// <summary>
		/// Command value OL (sets open-loop configuration)
		/// </summary>
		public const string CMD_OL = "OL";
		/// <summary>
		/// Command value OR (origin search)
		/// </summary>
		public const string CMD_OR = "OR";
		/// <summary>
		/// Command value ORM (sets origin to the desired position)
		/// </summary>
		public const string CMD_ORM = "ORM";
		/// <summary>
		/// Command value PA (target)
		/// </summary>
		public const string CMD_PA = "PA";
		/// <summary>
		/// Command value PR (relative move)
		/// </summary>
		public const string CMD_PR = "PR";
		/// <summary>
		/// Command value PW (power feedback)
		/// </summary>
		public const string CMD_PW = "PW";
		/// <summary>
		/// Command value RFD (frequency used to perform displacement for the END SHIFT TRACK)
		/// </summary>
		public const string CMD_RFD = "RFD";
		/// <summary>
		/// Command value RFT (travel done between the positive and negative end swith)
		/// </summary>
		public const string CMD_RFT = "RFT";
		/// <summary>
		/// Command value RFV (reference search velocity)
		/// </summary>
		public const string CMD_RFV = "RFV";
		/// <summary>
		/// Command value RFS (return a status on search reference)
		/// </summary>
		public const string CMD_RFS = "RFS";
		/// <summary>
		/// Command value RFH (launch reference search to the specified HomeType)
		/// </summary>
		public const string CMD_RFH = "RFH";
		/// <summary>
		/// Command value RFP (launch reference search considering actual position and return to absolute 0)
		/// </summary>
		public const string CMD_RFP = "RFP";
		/// <summary>
		/// Command value RFM (change in reference position)
		/// </summary>
		public const string CMD_RFM = "RFM";
		/// <summary>
		/// Command value RS (reset the controller)
		/// </summary>
		public const string CMD_RS = "RS";
		/// <summary>
		/// Command value RT (returns temperature)
		/// </summary>
		public const string CMD_RT = "RT";
		/// <summary>
		/// Command value SA (shift axis)
		/// </summary>
		public const string CMD_SA = "SA";
		/// <summary>
		/// Command value SL (return travel left setpoint)
		/// </summary>
		public const string CMD_SL = "SL";
		/// <summary>
		/// Command value SR (return right travel setpoint)
		/// </summary>
		public const string CMD_SR = "SR";
		/// <summary>
		/// Command value SSD (delays action in scanning mode)
		/// </summary>
		public const string CMD_SSD = "SSD";
		/// <summary>
		/// Command value SSP (positive shift of error dead band in scanning mode)
		/// </summary>
		public const string CMD_SSP = "SSP";
		/// <summary>
		/// Command value SSN (negative shift of error dead band in scanning mode)
		/// </summary>
		public const string CMD_SSN = "SSN";
		/// <summary>
		/// Command value SSK (shifts proportional and integral terms coefficients in scanning mode)
		/// </summary>
		public const string CMD_SSK = "SSK";
		/// <summary>
		/// Command value SSI (integral saturation value in scanning mode)
		/// </summary>
		public const string CMD_SSI = "SSI";
		/// <summary>
		/// Command value SST (sets specific time applied using derivative action in scanning mode)
		/// </summary>
		public const string CMD_SST = "SST";
		/// <summary>
		/// Command value ST (stops the motion)
		/// </summary>
		public const string CMD_ST = "ST";
		/// <summary>
		/// Command value SU (return the pitch of the encoder of the stage)
		/// </summary>
		public const string CMD_SU = "SU";
		/// <summary>
		/// Command value TB (return last command error)
		/// </summary>
		public const string CMD_TB = "TB";
		/// <summary>
		/// Command value TE (returns error code corresponding to the latest error command)
		/// </summary>
		public const string CMD_TE = "TE";
		/// <summary>
		/// Command value TH (returns target)
		/// </summary>
		public const string CMD_TH = "TH";
		/// <summary>
		/// Command value TOD (defines maximum speed to travel timeout)
		/// </summary>
		public const string CMD_TOD = "TOD";
		/// <summary>
		/// Command value TOT (return timeout)
		/// </summary>
		public const string CMD_TOT = "TOT";
		/// <summary>
		/// Command value TP (return current position)
		/// </summary>
		public const string CMD_TP = "TP";
		/// <summary>
		/// Command value TS (returns TS)
		/// </summary>
		public const string CMD_TS = "TS";
		/// <summary>
		/// Command value VA (velocity)
		/// </summary>
		public const string CMD_VA = "VA";
		/// <summary>
		/// Command value VE (controller revision)
		/// </summary>
		public const string CMD_VE = "VE";
		/// <summary>
		/// Command value XF (stepping frequency)
		/// </summary>
		public const string CMD_XF = "XF";
		/// <summary>
		/// Command value XN (return 10kHz square signal periods number in open loop and controller executes 20 count move - other position left at 50% duty cycle)
		/// </summary>
		public const string CMD_XN = "XN";
		/// <summary>
		/// Command value XR (causes controller to make small step movement)
		/// </summary>
		public const string CMD_XR = "XR";
		/// <summary>
		/// Command value XS (stop step command)
		/// </summary>
		public const string CMD_XS = "XS";
		/// <summary>
		/// Command value XU (negative and/or positive step size value)
		/// </summary>
		public const string CMD_XU = "XU";
		/// <summary>
		/// Command value ZT (stores current configuration in memory)
		/// </summary>
		public const string CMD_ZT = "ZT";

		// Return
		/// <summary>
		/// Return SUCCESS in write method
		/// </summary>
		public const int SUCCESS = 0;
		/// <summary>
		/// Return FAILURE in instrument command methods
		/// </summary>
		public const int FAILURE = -1;

		// Error codes
		private const int Error_D1 = 0x0001; // 1
		private const int Error_D2 = 0x0002; // 2
		private const int Error_D3 = 0x0004; // 4
		private const int Error_D4 = 0x0008; // 8
		private const int Error_C1 = 0x0010; // 16
		private const int Error_C2 = 0x0020; // 32
		private const int Error_C3 = 0x0040; // 64
		private const int Error_C4 = 0x0080; // 128
		private const int Error_B1 = 0x0100; // 256
		private const int Error_B2 = 0x0200; // 512
		private const int Error_B3 = 0x0400; // 1024
		private const int Error_B4 = 0x0800; // 2048
		private const int Error_A1 = 0x1000; // 4096
		private const int Error_A2 = 0x2000; // 8192
		private const int Error_A3 = 0x4000; // 16384
		private const int Error_A4 = 0x8000; //32768
		#endregion

		#region Private members

		private string m_logSource = "CommandInterface";
		// Resource file manager
		private ResourceManager m_resManager;

		//Object to communicate by using the RS232 module.
		private VCPWrap m_COM;

		// used in logging response error
		private string m_getResourceCmdStr = string.Empty;
		private string m_getResourceResponseStr = string.Empty;
		private AutoResetEvent m_EventDiscoverInstrument = new AutoResetEvent(false);

		/// <summary>
		/// Return super AGILIS communication virtual com port baudrate
		/// </summary>
		public int VCP_BAUDRATE = 57600;

		#endregion

		#region Constructor
		/// <summary>
		/// Construct a new super AGILIS class object.
		/// </summary>
		public SuperAGILIS()
		{
			// Get the resource manager and the corresponding file for the current language after form initialization
			m_resManager = new ResourceManager("Pelrevan.SuperAGILIS.ResourceSuperAGILIS", typeof(Pelrevan.SuperAGILIS.ResourceSuperAGILIS).Assembly);
			// These two resource texts label the command and the reply in every response-error
			// message box.
			m_getResourceCmdStr = m_resManager.GetString("Info_start_CMD");
			m_getResourceResponseStr = m_resManager.GetString("Info_end_CMD");

			// Create a new communication object
			// Instantiate a VCP object that will wrap C library calls.
			m_COM = new VCPWrap();
		}
		#endregion

		#region Instrument connection methods
		/// <summary>
		/// Opens the Virtual Com Port for the specified device key with the indicated baud rate.
		/// </summary>
		/// <param name="strDeviceKey">String container the Virtual Com Port.</param>
		/// <returns>Success or failure code of the open operation.</returns>
		public int OpenInstrument(string strDeviceKey)
		{
			try
			{
				// The port is opened at VCP_BAUDRATE. Change that field before calling this if the
				// device uses another rate.
				return m_COM.Open(strDeviceKey, VCP_BAUDRATE);
			}
			catch (Exception ex)
			{
				// Exceptions are shown in a message box instead of being thrown, and the caller
				// receives FAILURE.
				MessageBox.Show($"Exception in OpenInstrument {ex.ToString()}", "Connection error");
			}
			return FAILURE;
		}
		/// <summary>
		/// Closes the Virtual Com Port
		/// </summary>
		/// <returns>Success code of the close operation.</returns>
		public int CloseInstrument()
		{
			try
			{
				// Close exceptions are likewise shown and turned into FAILURE.
				return m_COM.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Exception in CloseInstrument {ex.ToString()}", "Connection error");
			}
			return FAILURE;
		}
		/// <summary>
		/// Receives an array of available Controller that has been found.
		/// </summary>
		/// <returns>List of all instruments information found.</returns>
		public string[] GetDevices()
		{
			// Each returned string includes the COM port that is later passed to OpenInstrument.
			return VCPWrap.GetInstruments();
		}
		#endregion

		#region Write commands and reply
		/// <summary>
		/// Communicate with the super AGILIS instrument and check reply "outstring".
		/// </summary>
		/// <param name="command">command string to write.</param>
		/// <param name="response">Return the response of the command.</param>
		/// <returns></returns>
		public int WriteToInstrument(string command, out string response)
		{
			response = string.Empty;

			// The command is upper-cased before every check, so "1ac?" is classified and sent as
			// "1AC?".
			command = command.ToUpper();
			// Classification uses substring containment. Any text that contains one of the known
			// codes anywhere is accepted and sent to the device.
			if (IsSuperAGILISCommand(command))
			{
				StringBuilder respBuilder = new StringBuilder();
				// Write-only commands get no reply. Their result depends only on the VCP write
				// status: a nonzero status returns 1, not FAILURE.
				if (IsOnlyWriteCommand(command))
				{
					if (m_COM.Write(command) != 0)
						return 1;
					return SUCCESS;
				}
				// query command so expect a response
				m_COM.Query(command, ref respBuilder);
				// The '?' and everything after it are removed, so the echo check below looks for
				// the bare command. For example, "1AC?" is checked as "1AC" in the reply.
				if (command.Contains(QMark))
				{
					int query = command.IndexOf(QMark);
					if (query != -1)
					{
						command = command.Substring(0, query);
					}
				}
				response = respBuilder.ToString();
				// Any command containing ZT counts as successful whatever the reply holds, because
				// the ZT reply is a parameter list rather than an echo.
				if (command.Contains(CMD_ZT))
				{
					return SUCCESS;
				}
				// A query succeeds only when the reply echoes the command text. Otherwise it
				// returns 1, and the reply is still handed back in response.
				if (response.Contains(command))
					return SUCCESS;

				return 1;
			}
			else
			{
				// Text matching no known command is refused without contacting the device. The
				// caller gets the Error_004 resource text and a message box.
				response = m_resManager.GetString("Error_004");
				MessageBox.Show($"Error in WriteToInstrument {response}", "Connection error");
				return 1;
			}
		}

		#endregion

		#region Instrument commands

		#region Axis
		/// <summary>
		/// Reads axis acceleration.
		///
		/// Return parameter is in user units.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int AC_Get(int controllerAddress, out double Acceleration, out string errstring)
		{
			errstring = string.Empty;
			// The sentinel stays when the query fails. On success with an unparsable reply, the
			// decoder overwrites it with 0.
			Acceleration = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_AC);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();

			errstring = checkReturnCodeAndResponse(command, retVal, response);
			// The value is decoded only when both the transport and the echo check passed.
			// Otherwise the out value keeps its sentinel.
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out Acceleration);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		/// <summary>
		/// Set axis acceleration.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="Acceleration">Acceleration in user unit. Min=20.0 Max=10000.0</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int AC_Set(int controllerAddress, double Acceleration, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			// Invariant formatting keeps '.' in the value on every locale. For example, 1.5 is
			// sent as "1AC1.5", never "1AC1,5".
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_AC, Acceleration);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Deadband
		/// <summary>
		/// Deadband (displayed steps).
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="NegDB">Returns negative deadband used to define dead zone. -1 to +1 microsteps</param>
		/// <param name="PosDB">Returns positive deadband used to define dead zone. -1 to +1 microsteps</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int DB_Get(int controllerAddress, out double NegDB, out double PosDB, out string errstring)
		{
			errstring = string.Empty;
			NegDB = double.MinValue;
			PosDB = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_DB);

			// response is 1.1 to –0.1 +0.3
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				// The reply must split into exactly two comma-separated fields. Any other count
				// returns the raw reply as the error text.
				string[] splits = response.Split(new char[] { ',' });
				if (splits.Length == 2)
				{
					decodeDoubleFromResponse(command, splits[0].Trim(), out NegDB);
					decodeDoubleFromResponse(command, splits[1].Trim(), out PosDB);
				}
				else
					errstring = response;
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Deadband (displayed steps)
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="NegDB">Negative deadband used to define dead zone in steps (-1 to +1)</param>
		/// <param name="PosDB">Positive deadband used to define dead zone in steps (-1 to +1)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int DB_Set(int controllerAddress, double NegDB, double PosDB, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			// Both values go in one command separated by a comma, negative first. For example,
			// "1DB-0.1,0.3".
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2},{3}", controllerAddress.ToString(), CMD_DB, NegDB, PosDB);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region derivative action delay
		/// <summary>
		/// Derivative action delay (msec)
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="TimerDB">Derivative action delay time (msec)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int DDT_Get(int controllerAddress, out int TimerDB, out string errstring)
		{
			errstring = string.Empty;
			TimerDB = int.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_DDT);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(command, response, out TimerDB);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Derivative action delay (msec)
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="TimerDB">Derivative action delay time (msec)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int DDT_Set(int controllerAddress, int TimerDB, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_DDT, TimerDB);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region drivative action coefficient
		/// <summary>
		/// Derivative coefficient
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="coeffP">Derivative coefficient for positive direction</param>
		/// <param name="coeffN">Derivative coefficient for negative direction</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int DDS_Get(int controllerAddress, out int coeffP, out int coeffN, out string errstring)
		{
			errstring = string.Empty;
			coeffP = int.MinValue; coeffN = int.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_DDS);

			// Expected command response is MMxxXx.xxe-03sxx.xxe-03X, where
			// MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				// The reply must hold exactly two comma-separated fields, positive coefficient
				// first, then negative. Otherwise the raw reply becomes the error.
				string[] splits = response.Split(new char[] { ',' });
				if (splits.Length == 2)
				{
					decodeIntegerFromResponse(command, splits[0].Trim(), out coeffP);
					decodeIntegerFromResponse(command, splits[1].Trim(), out coeffN);
				}
				else
					errstring = response;
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Derivative coefficient
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="coeffP">Derivative coefficient for positive direction</param>
		/// <param name="coeffN">Derivative coefficient for negative direction</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int DDS_Set(int controllerAddress, int coeffP, int coeffN, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			// The positive coefficient comes before the negative one, matching the order in which
			// the getter reads them.
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2},{3}", controllerAddress.ToString(), CMD_DDS, coeffP, coeffN);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Time delay in scanning mode
		/// <summary>
		/// Additional time delay in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="TimerDB">Controller address.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int DDX_Get(int controllerAddress, out int TimerDB, out string errstring)
		{
			errstring = string.Empty;
			TimerDB = int.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_DDX);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(command, response, out TimerDB);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Additional time delay in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="TimerDB">Time in milliseconds</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int DDX_Set(int controllerAddress, int TimerDB, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_DDX, TimerDB);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Set stage identifier by replacing default value by last stage connected with CLOSE-LOOP configuration
		/// <summary>
		/// Set stage identifier by replacing default value by last stage connected with CLOSE-LOOP configuration
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int FSR(int controllerAddress, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}", controllerAddress.ToString(), CMD_FSR);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Move to a factory configuration
		/// <summary>
		/// Move to a factory configuration
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="FactoryPassword">Factory password</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int FSM(int controllerAddress, string FactoryPassword, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_FSM, FactoryPassword);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region homing type and final motion direction
		/// <summary>
		/// Homing type and final motion direction
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="homeType">Gets the HOME-SEARCH type (1: INDEX ONLY, 2: END SWITCH ONLY, 3: INDEX + END SWITCH)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int HT_Get(int controllerAddress, out int homeType, out string errstring)
		{
			errstring = string.Empty;
			homeType = int.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_HT);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(command, response, out homeType);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Homing type and final motion direction
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="homeType">Sets the HOME-SEARCH type (1: INDEX ONLY, 2: END SWITCH ONLY, 3: INDEX + END SWITCH)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int HT_Set(int controllerAddress, int homeType, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_HT, homeType);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Stage identifier
		/// <summary>
		/// Get stage identifier
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="stageIdentifier">Returns the stage identifier</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected.</returns>
		public int ID_Get(int controllerAddress, out string stageIdentifier, out string errstring)
		{
			errstring = string.Empty;
			stageIdentifier = string.Empty;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_ID);

			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeStringFromResponse(command, response, out stageIdentifier);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Sets stage identifier
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="stageIdentifier">stage identifier</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int ID_Set(int controllerAddress, string stageIdentifier, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_ID, stageIdentifier);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Microsteps per encoder mark
		/// <summary>
		/// Microsteps per encoder mark
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="interpolatorFactor">Gets the Number of msteps per encoder mark (coder SIN/COS interpolator factor)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int IF(int controllerAddress, out double interpolatorFactor, out string errstring)
		{
			errstring = string.Empty;
			interpolatorFactor = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_IF);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out interpolatorFactor);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Disable and enable jog mode amplitude
		/// <summary>
		/// Disable and enable jog mode amplitude
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="joggingMode">0 = (Large amplitude enabled)  1 = (Large amplitude disabled)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int JA_Get(int controllerAddress, out int joggingMode, out string errstring)
		{
			errstring = string.Empty;
			joggingMode = int.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_JA);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(command, response, out joggingMode);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Disable and enable jog mode amplitude
		/// 
		/// Large Amplitude Mode:
		/// When disabled, PJ or MJ command uses amplitude in VA (negative or positive) in open-loop. For closed loop, the nail
		/// moves from home position (10000µm) in negative or positive directions by amount value in JA (microns) using VA velocity)
		/// if VA value is lower than current VA value. When JA is used, VA value is replaced by current value. If VA value is higher,
		/// VA value is applied. JA parameter should be used for high performance in open-loop.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="joggingMode">0 = (Large amplitude enabled)  1 = (Large amplitude disabled)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int JA_Set(int controllerAddress, int joggingMode, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_JA, joggingMode);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Feed forward coefficients
		/// <summary>
		/// Feed forward coefficients for « n » speed (until AutoVelMax if AutoVelMax different from 0)
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="FFGainN12">Feed forward negative coefficient for negative -1200 µm/s speed</param>
		/// <param name="FFGainN6">Feed forward negative coefficient for negative -600 µm/s speed</param>
		/// <param name="FFGainP6">Feed forward positive coefficient for positive 600 µm/s speed</param>
		/// <param name="FFGainP12">Feed forward positive coefficient for positive 1200 µm/s speed</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int KF_Get(int controllerAddress, out double FFGainN12, out double FFGainN6, out double FFGainP6, out double FFGainP12, out string errstring)
		{
			errstring = string.Empty;
			FFGainN12 = double.MinValue;
			FFGainN6 = double.MinValue;
			FFGainP6 = double.MinValue;
			FFGainP12 = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_KF);

			// Expected command response is MMxxx.xxx,+xxx.xxx,+xxx.xxx,+xxx.xxx (negative -1200µm/s, negative -600µm/s, positive 600µm/s and positive 1200µm/s)
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				// Four fields are expected in the order -1200, -600, +600, +1200 µm/s. Any other
				// count fails with the raw reply as the error.
				string[] splits = response.Split(new char[] { ',' });
				if (splits.Length == 4)
				{
					decodeDoubleFromResponse(command, splits[0].Trim(), out FFGainN12);
					decodeDoubleFromResponse(command, splits[1].Trim(), out FFGainN6);
					decodeDoubleFromResponse(command, splits[2].Trim(), out FFGainP6);
					decodeDoubleFromResponse(command, splits[3].Trim(), out FFGainP12);
				}
				else
					errstring = response;
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// "Feed forward coefficients for « n » speed (until AutoVelMax if AutoVelMax different from 0)
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="FFGainN12">Feed forward negative coefficient for negative -1200 µm/s speed</param>
		/// <param name="FFGainN6">Feed forward negative coefficient for negative -600 µm/s speed</param>
		/// <param name="FFGainP6">Feed forward positive coefficient for positive 600 µm/s speed</param>
		/// <param name="FFGainP12">Feed forward positive coefficient for positive 1200 µm/s speed</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int KF_Set(int controllerAddress, double FFGainN12, double FFGainN6, double FFGainP6, double FFGainP12, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			// The order must match the getter: -1200, -600, +600, +1200 µm/s.
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2},{3},{4},{5}", controllerAddress.ToString(), CMD_KF, FFGainN12, FFGainN6, FFGainP6, FFGainP12);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Integral coefficient
		/// <summary>
		/// Integral coefficient (until AutoVelMax if AutoVelMax different from 0)
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="integralGain">Integral coefficient</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int KI_Get(int controllerAddress, out double integralGain, out string errstring)
		{
			errstring = string.Empty;
			integralGain = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_KI);

			// Expected command response is MMxxXx.xxxE-02X, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out integralGain);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Integral coefficient
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="integralGain">Integral coefficient</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int KI_Set(int controllerAddress, double integralGain, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_KI, integralGain);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region Proportional coefficient
		/// <summary>
		/// Proportional coefficient (until AutoVelMax if AutoVelMax different from 0)
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="proportionalGain">Proportional coefficient</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int KP_Get(int controllerAddress, out double proportionalGain, out string errstring)
		{
			errstring = string.Empty;
			proportionalGain = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_KP);

			// Expected command response is MMxxXx.xxxE-02X, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out proportionalGain);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Proportional coefficient
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="proportionalGain">Proportional coefficient</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int KP_Set(int controllerAddress, double proportionalGain, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_KP, proportionalGain);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region Integral saturation
		/// <summary>
		/// Offset friction compensation
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="offsetFriction">Gets offset friction value</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int KO_Get(int controllerAddress, out int offsetFriction, out string errstring)
		{
			errstring = string.Empty;
			offsetFriction = int.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_KO);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(command, response, out offsetFriction);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Offset friction compensation
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="offsetFriction">offset friction</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int KO_Set(int controllerAddress, int offsetFriction, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_KO, offsetFriction);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		/// <summary>
		/// Reads integral saturation (until AutoVelMax if AutoVelMax different from 0)
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="integralSaturation">Gets the integral to define integral saturation. Zero means no saturation. 0 to 40000 steps</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int KS_Get(int controllerAddress, out double integralSaturation, out string errstring)
		{
			errstring = string.Empty;
			integralSaturation = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_KS);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out integralSaturation);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Sets integral saturation (until AutoVelMax if AutoVelMax different from 0)
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="integralSaturation">Integral to define intergral saturation. Zero means no saturation. 0 to 40000 steps</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int KS_Set(int controllerAddress, double integralSaturation, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_KS, integralSaturation);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region modes
		/// <summary>
		/// The MM command should be sent to the controller in order to switch between controller MANUAL and AUTOMATIC modes.
		/// When the controller is in MANUAL mode, it disables all controller motor commands (including the HOME command - OR)
		/// and position adjustment commands (DH, OP, OR and ZP) and enables manual stage operation. When the controller is
		/// in AUTOMATIC mode, it disables stage manual operation and enables controller motor commands and position adjustment
		/// commands. All other commands are enabled or disabled independent of MM command.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="status">Gets the MM command mode status. Zero for controller manual mode, and 1 for controller automatic mode.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int MM_Get(int controllerAddress, out int status, out string errstring)
		{
			errstring = string.Empty;
			status = int.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_MM);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(command, response, out status);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		/// <summary>
		/// The MM command should be sent to the controller in order to switch between controller MANUAL and AUTOMATIC modes.
		/// When the controller is in MANUAL mode, it disables all controller motor commands (including the HOME command - OR)
		/// and position adjustment commands (DH, OP, OR and ZP) and enables manual stage operation. When the controller is
		/// in AUTOMATIC mode, it disables stage manual operation and enables controller motor commands and position adjustment
		/// commands. All other commands are enabled or disabled independent of MM command.
		///
		/// To return to the default power-on state, set the mode to AUTOMATIC and save this with the ZT command.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="status">Sets the mode to MANUAL or AUTOMATIC. Zero for controller manual mode, and 1 for controller automatic mode.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int MM_Set(int controllerAddress, int status, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_MM, status);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Motion status
		/// <summary>
		/// Motion Status.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="MotionStatus">Returns 1 when stage is moving and 0 when stage is not moving.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int MS(int controllerAddress, out int MotionStatus, out string errstring)
		{
			errstring = string.Empty;
			MotionStatus = int.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_MS);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(command, response, out MotionStatus);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Motion timeout (ms)
		/// <summary>
		/// Motion Timeout (ms)
		///
		/// Return parameter range is 0 (no timeout is allowed) to 3200000 (milliseconds) and is  0 by default.
		///
		/// When the motion time exceeds TimeOut value,
		/// the controller returns “motion time out” error code and the motion is immediately stopped.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="MotionTimeout">Motion timeout in milliseconds. 0 (no timeout is allowed) to 3200000 (milliseconds)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int MT_Get(int controllerAddress, out double MotionTimeout, out string errstring)
		{
			errstring = string.Empty;
			MotionTimeout = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_MT);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out MotionTimeout);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Motion Timeout (ms)
		///
		/// Return parameter range is 0 (no timeout is allowed) to 3200000 (milliseconds) and is  0 by default.
		///
		/// When the motion time exceeds TimeOut value,
		/// the controller returns “motion time out” error code and the motion is immediately stopped.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="MotionTimeout">Motion timeout in milliseconds. 0 (no timeout is allowed) to 3200000 (milliseconds)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int MT_Set(int controllerAddress, double MotionTimeout, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_MT, MotionTimeout);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Set open loop configuration
		/// <summary>
		/// Set open loop configuration 
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int OL(int controllerAddress, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}", controllerAddress.ToString(), CMD_OL);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region origin search
		/// <summary>
		/// Origin search
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int OR(int controllerAddress, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}", controllerAddress.ToString(), CMD_OR);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region sets origin to the desired position
		/// <summary>
		/// Sets Origin to the desired position
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="PositionPreset">Sets the new reference position</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int ORM(int controllerAddress, double PositionPreset, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_ORM, PositionPreset);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Target
		/// <summary>
		/// Target
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="position">Gets target position in micron</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int PA_Get(int controllerAddress, out double position, out string errstring)
		{
			errstring = string.Empty;
			position = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_PA);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out position);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Target
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="position">Sets target position in micron</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int PA_Set(int controllerAddress, double position, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_PA, position);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Relative move
		/// <summary>
		/// Relative move
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="increment">Gets relative incrementation</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int PR(int controllerAddress, double increment, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_PR, increment);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region power feedback
		/// <summary>
		/// Set power feedback
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="configurationMode">Gets motor current to high power (=1) or low power (=0).</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int PW_Get(int controllerAddress, out int configurationMode, out string errstring)
		{
			errstring = string.Empty;
			configurationMode = int.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_PW);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(command, response, out configurationMode);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Sets power feedback
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="configurationMode">Sets motor current to high power (=1) or low power (=0).</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int PW_Set(int controllerAddress, int configurationMode, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_PW, configurationMode);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Frequency used to perform displacement for the END SHIFT TRACK
		/// <summary>
		/// Frequency used to perform displacement for the END SHIFT TRACK
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="speed">Sets the speed in Hz</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int RFD(int controllerAddress, int speed, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_RFD, speed);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Travel done between the positive and negative end swith
		/// <summary>
		/// Travel done between the positive and negative end swith
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="Travel">Gets Travel done in µm</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int RFT(int controllerAddress, out double Travel, out string errstring)
		{
			errstring = string.Empty;
			Travel = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_RFT);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out Travel);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Reference search velocity
		/// <summary>
		/// Reference search velocity
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="Velocity">Gets the reference search velocity (from 0 to 40000)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int RFV(int controllerAddress, out double Velocity, out string errstring)
		{
			errstring = string.Empty;
			Velocity = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_RFV);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out Velocity);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Reference search status
		/// <summary>
		/// Reference search status
		///
		/// -1 : Reference search is impossible.
		///0 : The two end switch are opened, the controller should be reset.
		///1 : One end switch is reached.
		///2 : Reference search done and ok.
		///3 : Target and reference position different
		///-5 : Scanning error (only for open loop)
		///-4 : Timeout
		///-3 : Positive end switch reached
		///-2 : Negative end switch reached
		///</summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="RefStatus">Gets the reference search status</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int RFS(int controllerAddress, out double RefStatus, out string errstring)
		{
			errstring = string.Empty;
			RefStatus = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_RFS);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out RefStatus);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region reference search
		/// <summary>
		/// Launch reference search
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int RFH(int controllerAddress, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}", controllerAddress.ToString(), CMD_RFH);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Launch reference search by considering the actual position and return to absolute 0
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int RFP(int controllerAddress, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}", controllerAddress.ToString(), CMD_RFP);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region change reference position
		/// <summary>
		/// Change in reference position
		///
		/// NOTE : the command is taken into account when the user orders a homing with the command OR n
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="referencePosition">Gets the reference position</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int RFM(int controllerAddress, double referencePosition, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_RFM, referencePosition);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Reset
		/// <summary>
		/// Reset controller
		///
		/// NOTE : the reset command is taken into account after the queue command XY, if command has been previously executed.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int RS(int controllerAddress, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}", controllerAddress.ToString(), CMD_RS);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region return temperature
		/// <summary>
		/// Return temperature in °C
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="temperature">Gets the current temperature in °C</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int RT(int controllerAddress, out int temperature, out string errstring)
		{
			errstring = string.Empty;
			temperature = int.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_RT);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(command, response, out temperature);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Shift axis
		/// <summary>
		/// Shift axis
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="axisNumber">Zero (scanning mode OFF)  or 1 (scanning mode ON)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SA_Get(int controllerAddress, out int axisNumber, out string errstring)
		{
			errstring = string.Empty;
			axisNumber = int.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SA);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeIntegerFromResponse(command, response, out axisNumber);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Shift axis
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="axisNumber">Zero (scanning mode OFF)  or 1 (scanning mode ON)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SA_Set(int controllerAddress, int axisNumber, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SA, axisNumber);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region travel left setpoint
		/// <summary>
		/// Returns travel left setpoint
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="LeftTravel">travel left setpoint in µm</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SL_Get(int controllerAddress, out double LeftTravel, out string errstring)
		{
			errstring = string.Empty;
			LeftTravel = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SL);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out LeftTravel);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Sets travel left setpoint
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="LeftTravel">Travel left setpoint in µm</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SL_Set(int controllerAddress, double LeftTravel, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SL, LeftTravel);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region return right travel setpoint
		/// <summary>
		/// Returns right travel setpoint
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="RightTravel">Right travel setpoint in µm</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SR_Get(int controllerAddress, out double RightTravel, out string errstring)
		{
			errstring = string.Empty;
			RightTravel = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SR);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out RightTravel);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Sets right travel setpoint
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="RightTravel">Right travel setpoint in µm</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SR_Set(int controllerAddress, double RightTravel, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SR, RightTravel);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region delays action in scanning mode
		/// <summary>
		/// Delays action in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="ShiftDistance">Gets a distance in microns</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SSD_Get(int controllerAddress, out double ShiftDistance, out string errstring)
		{
			errstring = string.Empty;
			ShiftDistance = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SSD);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out ShiftDistance);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Delays action in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="ShiftDistance">Sets a distance in microns</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SSD_Set(int controllerAddress, double ShiftDistance, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SSD, ShiftDistance);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region positive shift of error dead band in scanning mode
		/// <summary>
		/// Positive shift of error dead band in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="ShiftDBP">positive shift in steps to assign dead band error: can be equal to 0 or 1 microstep</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SSP_Get(int controllerAddress, out double ShiftDBP, out string errstring)
		{
			errstring = string.Empty;
			ShiftDBP = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SSP);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out ShiftDBP);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Positive shift of error dead band in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="ShiftDBP">positive shift in steps to assign dead band error: can be equal to 0 or 1 microstep</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SSP_Set(int controllerAddress, double ShiftDBP, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SSP, ShiftDBP);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region negative shift of error dead band in scanning mode
		/// <summary>
		/// Negative shift of error dead band in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="ShiftDBN">negative shift in steps to assign dead band error: can be equal to 0 or -1 microsteps</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SSN_Get(int controllerAddress, out double ShiftDBN, out string errstring)
		{
			errstring = string.Empty;
			ShiftDBN = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SSN);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out ShiftDBN);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Negative shift of error dead band in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="ShiftDBN">negative shift in steps to assign dead band error: can be equal to 0 or -1 microsteps</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SSN_Set(int controllerAddress, double ShiftDBN, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SSN, ShiftDBN);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region Shift proportional and integral coefficients
		/// <summary>
		/// Shift proportional and integral terms coefficients in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="ShiftKI">Shift ratio to apply on KP and KI coefficients: KP / ShiftKI and KI *ShiftKI in scanning mode</param>
		/// <param name="ScanKI1">KI value in scanning mode</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SSK_Get(int controllerAddress, out double ShiftKI, out double ScanKI1, out string errstring)
		{
			errstring = string.Empty;
			ShiftKI = double.MinValue; ScanKI1 = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SSK);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				// Two fields are expected, ShiftKI then ScanKI1.
				string[] splits = response.Split(new char[] { ',' });
				if (splits.Length == 2)
				{
					decodeDoubleFromResponse(command, splits[0].Trim(), out ShiftKI);
					decodeDoubleFromResponse(command, splits[1].Trim(), out ScanKI1);
				}
				else
					errstring = response;
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Shift proportional and integral terms coefficients in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="ShiftKI">Shift ratio to apply on KP and KI coefficients: KP / ShiftKI and KI *ShiftKI in scanning mode</param>
		/// <param name="ScanKI1">KI value in scanning mode</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SSK_Set(int controllerAddress, double ShiftKI, double ScanKI1, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2},{3}", controllerAddress.ToString(), CMD_SSK, ShiftKI, ScanKI1);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region Integral saturation value in scanning mode
		/// <summary>
		/// Integral saturation value in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="InitKI">Gets integral saturation</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SSI_Get(int controllerAddress, out double InitKI, out string errstring)
		{
			errstring = string.Empty;
			InitKI = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SSI);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out InitKI);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Integral saturation value in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="InitKI">Integral saturation value in scanning mode</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SSI_Set(int controllerAddress, double InitKI, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SSI, InitKI);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region specific time applied using derivative action in scanning mode
		/// <summary>
		/// Sets specific time applied using derivative action in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="ShiftDBtimer">Gets value of regular (DDT) time in millisecond</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SST_Get(int controllerAddress, out double ShiftDBtimer, out string errstring)
		{
			errstring = string.Empty;
			ShiftDBtimer = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SST);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out ShiftDBtimer);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Sets specific time applied using derivative action in scanning mode
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="ShiftDBtimer">Value of regular (DDT) time in millisecond</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SST_Set(int controllerAddress, double ShiftDBtimer, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SST, ShiftDBtimer);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region Stop motion
		/// <summary>
		/// Stop motion
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int ST(int controllerAddress, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}", controllerAddress.ToString(), CMD_ST);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region pitch of the encoder of the stage
		/// <summary>
		/// Return the pitch of the encoder of the stage (spatial period cosine signal in µm)
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="encoderStagePitch">Gets the stage pitch</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SU_Get(int controllerAddress, out double encoderStagePitch, out string errstring)
		{
			errstring = string.Empty;
			encoderStagePitch = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SU);

			// Expected command response is MMxxXx.xxxE(-03)X, where
			// MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out encoderStagePitch);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Sets the pitch of the encoder (spatial period cosine signal in µm)
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="encoderStagePitch">Stage pitch</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int SU_Set(int controllerAddress, double encoderStagePitch, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SU, encoderStagePitch);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region return last command error
		/// <summary>
		/// Return last command error
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="inCommandError">Last command error</param>
		/// <param name="outCommandError">Returns answer to last command</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected.</returns>
		public int TB(int controllerAddress, string inCommandError, out string outCommandError, out string errstring)
		{
			errstring = string.Empty;
			outCommandError = string.Empty;

			// Addresses below 1 are refused before anything is sent, with the Error_004 text.
			if (controllerAddress < 1)
			{
				errstring = m_resManager.GetString("Error_004");
				return FAILURE;
			}
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_TB);

			// The echo check below uses command without the appended text, because the device
			// echoes only the address and TB.
			string tbCommand = command + inCommandError.ToString().Trim();
			// Expected command response is MMxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxX, where MM is the axis number and xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx the info that you expected X the returned end of line carriage return character.
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(tbCommand, ref respBuilder); 
			response = respBuilder.ToString(); response = response.Trim();
			// This is checked against the bare "nTB", not tbCommand.
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeStringFromResponse(command, response, out outCommandError);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Returns error code
		/// <summary>
		/// Returns error code corresponding to the latest error command
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="errorCode">error code</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int TE(int controllerAddress, out string errorCode, out string errstring)
		{
			errstring = string.Empty;
			errorCode = string.Empty;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_TE);

			// Expected command response is MMxxC, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeStringFromResponse(command, response, out errorCode);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region returns target
		/// <summary>
		/// returns theoretical value of the current position
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="targetPosition">Gets current position.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int TH(int controllerAddress, out double targetPosition, out string errstring)
		{
			errstring = string.Empty;
			targetPosition = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_TH);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out targetPosition);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Sets timeout value
		/// <summary>
		/// Sets maximum speed to travel timeout
		///
		/// NOTE : when TOD value is different of 0, the time out value is computed as following :
		/// TOTt = Max(TOT; traveldistance/TOD).
		///
		/// When 0 defined before the next motion, the time out is not allowed. The time out deactivation is effective until the stage power is OFF.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="timeoutMinVelocity">TOD value defines the minimum velocity (in µm/s) considered for the travel timeout calculation (if TOD = 0, TOT is used like proposed in the following command). TOD value must be comprised between 0 and 40000 microsteps/seconds.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int TOD_Get(int controllerAddress, out double timeoutMinVelocity, out string errstring)
		{
			errstring = string.Empty;
			timeoutMinVelocity = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_TOD);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out timeoutMinVelocity);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Defines maximum speed to travel timeout
		///
		/// NOTE : when TOD value is different of 0, the time out value is computed as following :
		/// TOTt = Max(TOT; traveldistance/TOD).
		///
		/// When 0 defined before the next motion, the time out is not allowed. The time out deactivation is effective until the stage power is OFF.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="timeoutMinVelocity">TOD value defines the minimum velocity (in µm/s) considered for the travel timeout calculation (if TOD = 0, TOT is used like proposed in the following command). TOD value must be comprised between 0 and 40000 microsteps/seconds.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int TOD_Set(int controllerAddress, double timeoutMinVelocity, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_TOD, timeoutMinVelocity);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region return timeout
		/// <summary>
		/// Return timeout
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="timeoutValue">The time out value of travel must be comprised between 0 and 3 200 000 milliseconds.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int TOT_Get(int controllerAddress, out double timeoutValue, out string errstring)
		{
			errstring = string.Empty;
			timeoutValue = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_TOT);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out timeoutValue);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Sets timeout
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="timeoutValue">The time out value of travel must be comprised between 0 and 3 200 000 milliseconds.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int TOT_Set(int controllerAddress, double timeoutValue, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_TOT, timeoutValue);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region returns current position
		/// <summary>
		/// returns the current position
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="currentPosition">Gets current position.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int TP(int controllerAddress, out double currentPosition, out string errstring)
		{
			errstring = string.Empty;
			currentPosition = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_TP);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out currentPosition);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Returns TS
		/// <summary>
		/// Returns TS
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="errorCode">hardware error status</param>
		/// <param name="controllerState">Gets controller state</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int TS(int controllerAddress, out string errorCode, out string controllerState, out string errstring)
		{
			errstring = string.Empty;
			errorCode = string.Empty;
			controllerState = string.Empty;
			// The address is formatted directly, giving the same text as ToString() for an int.
			string command = string.Format("{0}{1}", controllerAddress, CMD_TS);

			// Expected command response is MMxxC, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				// The reply is cut after the first 'S', the last character of "TS". For example,
				// "1TS000033" leaves "000033".
				int indexCmd = response.IndexOf(CMD_TS[CMD_TS.Length - 1]);
				if (indexCmd >= 0) response = response.Substring(indexCmd + 1, response.Length - indexCmd - 1);
				// The first four characters are the hexadecimal error word passed to GetTSError.
				// Replies shorter than four characters leave errorCode empty.
				if (response.Length >= 4)
				{
					string errorTS = response.Substring(0, 4);
					errorCode = GetTSError(errorTS);
				}
				// The controller state is read only when at least two characters follow the error
				// word. In the example above it is "33"; with fewer characters controllerState
				// stays empty.
				if (response.Length >= 6)
				{
					controllerState = response.Substring(4, response.Length - 4);
				}
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#region velocity
		/// <summary>
		/// Velocity
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="velocity">Gets velocity parameter of the controller</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int VA_Get(int controllerAddress, out double velocity, out string errstring)
		{
			errstring = string.Empty;
			velocity = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_VA);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out velocity);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Velocity
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="velocity">Sets velocity parameter of the controller</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int VA_Set(int controllerAddress, double velocity, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_VA, velocity);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region controller revision
		/// <summary>
		/// Controller revision
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="controllerVersion">Gets controller version</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int VE(int controllerAddress, out string controllerVersion, out string errstring)
		{
			errstring = string.Empty;
			controllerVersion = string.Empty;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_VE);

			// Expected command response is MMxxX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeStringFromResponse(command, response, out controllerVersion);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Stepping frequency
		/// <summary>
		/// Stepping frequency
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="steppingFrequency">Gets step frequency</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int XF_Get(int controllerAddress, out double steppingFrequency, out string errstring)
		{
			errstring = string.Empty;
			steppingFrequency = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_XF);

			// Expected command response is MMxxXXXXX.X, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out steppingFrequency);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Stepping frequency
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="steppingFrequency">Stepping frequency in Hz</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int XF_Set(int controllerAddress, double steppingFrequency, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_XF, steppingFrequency);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Scanning Scanning command
		/// <summary>
		/// Sets a 10kHz square signal periods number in open loop and controller executes "n" count move. Other position is let at 50% duty cycle.
		/// 
		/// NOTE : if n = 0, counter value is displayed.
		/// CAUTION: Before using this command, please contact Pelrevan to ensure the control unit is IP65 compatible.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="ScanningCommand">Gets the number of square signal periods (equals to (XF value) x 2000 if XF between 30 and 1500 Hz).</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int XN_Get(int controllerAddress, out double ScanningCommand, out string errstring)
		{
			errstring = string.Empty;
			ScanningCommand = double.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_XN);

			// Expected command response is MMxxXXXXXXXXX, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				decodeDoubleFromResponse(command, response, out ScanningCommand);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Sets a 10kHz square signal periods number in open loop and controller executes "n" count move. Other position is let at 50% duty cycle.
		/// NOTE : when n = 0, the XN? command allows to monitor the counter value.
		/// CAUTION: Before using this command, please contact Pelrevan to ensure the control unit is IP65 compatible.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="ScanningCommand">Sets the number of square signal periods (equals to (XF value) x 2000 if XF between 30 and 1500 Hz).</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int XN_Set(int controllerAddress, double ScanningCommand, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_XN, ScanningCommand);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region XR Small step
		/// <summary>
		/// Causes controller to make small step movement.
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="stepCount">Gets number of steps configured by using XU command (positve or negative)</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int XR(int controllerAddress, int stepCount, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_XR, stepCount);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region XS stop step command
		/// <summary>
		/// Stop step command
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int XS(int controllerAddress, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}", controllerAddress.ToString(), CMD_XS);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region XU Negative and-or positive step size
		/// <summary>
		/// Negative and/or positive step size value
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="NegStepSize">Gets steps count for negative XR direction</param>
		/// <param name="PosStepSize">Gets steps count for positive XR direction</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int XU_Get(int controllerAddress, out int NegStepSize, out int PosStepSize, out string errstring)
		{
			errstring = string.Empty;
			NegStepSize = int.MinValue; PosStepSize = int.MinValue;
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_XU);

			// Expected command response is MMxxxxx,+xxxxx, where MM is the axis number and xx the info that you expected X the returned end of line carriage return character.
			string cmdSR = command + QMark;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			errstring = checkReturnCodeAndResponse(command, retVal, response);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				// Two fields are expected, the negative step size and then the positive one.
				string[] splits = response.Split(new char[] { ',' });
				if (splits.Length == 2)
				{
					decodeIntegerFromResponse(command, splits[0].Trim(), out NegStepSize);
					decodeIntegerFromResponse(command, splits[1].Trim(), out PosStepSize);
				}
				else
					errstring = response;
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		/// <summary>
		/// Negative and/or positive step size value
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="NegStepSize">Steps count for negative XR direction</param>
		/// <param name="PosStepSize">Steps count for positive XR direction</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int XU_Set(int controllerAddress, int NegStepSize, int PosStepSize, out string errstring)
		{
			errstring = string.Empty;

			// create command PlusID to send to instrument
			StringBuilder sb = new StringBuilder();
			// The negative size is written first, then the positive one, for example "1XU-10,10".
			sb.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2},{3}", controllerAddress.ToString(), CMD_XU, NegStepSize, PosStepSize);
			// send command
			string cmdSR = sb.ToString();
			int retVal = m_COM.Write(cmdSR);

			errstring = checkReturnCode(cmdSR, retVal);
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}
		#endregion

		#region Configuration parameters in memory
		/// <summary>
		/// Configuration parameters in memory
		/// </summary>
		/// <param name="controllerAddress">Controller address.</param>
		/// <param name="configurationParameters">string list with all configuration parameters</param>
		/// <param name="strErrorCode">String with error code returned to caller. Empty string if no error occurs.</param>
		/// <param name="errString">error string .</param>
		/// <returns>Zero for no error, nonzero if error detected</returns>
		public int ZT(int controllerAddress, out List<string> configurationParameters, out string errstring)
		{
			errstring = string.Empty;
			configurationParameters = new List<string>();
			string command = string.Format("{0}{1}", controllerAddress.ToString(), CMD_ZT);

			// send command
			string cmdSR = command;
			string response = string.Empty;
			StringBuilder respBuilder = new StringBuilder();
			// Expect a response
			int retVal = m_COM.Query(cmdSR, ref respBuilder);
			response = respBuilder.ToString(); response = response.Trim();
			// ZT checks only the transport code, not the command echo, because its reply is a
			// space-separated list of parameters.
			errstring = checkReturnCode(cmdSR, retVal);
			if (retVal == 0 && string.IsNullOrEmpty(errstring))
			{
				if (response.Length > 0)
				{
					// split the response string using space character
					try
					{
						// Splitting on a single space keeps empty entries where spaces repeat, so
						// the list can contain empty strings after trimming.
						configurationParameters.AddRange(response.Split(new char[] { ' ' })
							.Select(p => p.Trim()));    // Remove any spaces
					}
					catch
					{
						errstring = response;
					}
				}
				else
					LogResponseError("Error_005", out errstring, command, response);
			}
			if (!string.IsNullOrEmpty(errstring))
				return FAILURE;
			else
				return SUCCESS;
		}

		#endregion

		#endregion

		#region Local methods

		/// <summary>
		/// Check if command only write data to super AGILIS. 
		/// </summary>
		/// <param name="command">command string received by super AGILIS.</param>
		private bool IsOnlyWriteCommand(string command)
		{
			// The checks run in this order and the first match wins. Because they use containment,
			// a longer code such as ORM is already matched by OR.
			command = command.ToUpper().Trim();
			if (command.Contains(CMD_FSR)) return true;
			if (command.Contains(CMD_FSM)) return true;
			if (command.Contains(CMD_OL)) return true;
			if (command.Contains(CMD_OR)) return true;
			if (command.Contains(CMD_ORM)) return true;
			if (command.Contains(CMD_PR)) return true;
			if (command.Contains(CMD_RFD)) return true;
			if (command.Contains(CMD_RFH)) return true;
			if (command.Contains(CMD_RFP)) return true;
			if (command.Contains(CMD_RFM)) return true;
			if (command.Contains(CMD_RS)) return true;
			if (command.Contains(CMD_ST)) return true;
			if (command.Contains(CMD_XR)) return true;
			if (command.Contains(CMD_XS)) return true;

			// When nothing above matched, a command with no '?' that is not a bare query is
			// treated as a setter, so it is written without waiting for a reply.
			if (!command.Contains(QMark))
				if (!IsOnlyQueryCommand(command))
					return true;
			return false;
		}
		/// <summary>
		/// Check if command is a query command without question mark
		/// </summary>
		/// <param name="command">command string that will be written to the instrument</param>
		/// <returns>true if command is a query command without question mark</returns>
		private bool IsOnlyQueryCommand(string command)
		{
			command = command.ToUpper().Trim();
			if (command.Contains(CMD_IF)) return true;
			if (command.Contains(CMD_MS)) return true;
			if (command.Contains(CMD_RFT)) return true;
			if (command.Contains(CMD_RFV)) return true;
			if (command.Contains(CMD_RFS)) return true;
			if (command.Contains(CMD_RT)) return true;
			if (command.Contains(CMD_TB)) return true;
			if (command.Contains(CMD_TE)) return true;
			if (command.Contains(CMD_TH)) return true;
			if (command.Contains(CMD_TP)) return true;
			if (command.Contains(CMD_TS)) return true;
			if (command.Contains(CMD_VE)) return true;
			if (command.Contains(CMD_ZT)) return true;
			return false;
		}

		private bool IsSuperAGILISCommand(string command)
		{
			command = command.ToUpper().Trim();
			if (command.Contains(CMD_AC)) return true;
			if (command.Contains(CMD_DB)) return true;
			if (command.Contains(CMD_DDT)) return true;
			if (command.Contains(CMD_DDS)) return true;
			if (command.Contains(CMD_DDX)) return true;
			if (command.Contains(CMD_FSR)) return true;
			if (command.Contains(CMD_FSM)) return true;
			if (command.Contains(CMD_HT)) return true;
			if (command.Contains(CMD_ID)) return true;
			if (command.Contains(CMD_IF)) return true;
			if (command.Contains(CMD_JA)) return true;
			if (command.Contains(CMD_KF)) return true;
			if (command.Contains(CMD_KI)) return true;
			if (command.Contains(CMD_KP)) return true;
			if (command.Contains(CMD_KO)) return true;
			if (command.Contains(CMD_KS)) return true;
			if (command.Contains(CMD_MM)) return true;
			if (command.Contains(CMD_MS)) return true;
			if (command.Contains(CMD_MT)) return true;
			if (command.Contains(CMD_OL)) return true;
			if (command.Contains(CMD_OR)) return true;
			if (command.Contains(CMD_ORM)) return true;
			if (command.Contains(CMD_PA)) return true;
			if (command.Contains(CMD_PR)) return true;
			if (command.Contains(CMD_PW)) return true;
			if (command.Contains(CMD_RFD)) return true;
			if (command.Contains(CMD_RFT)) return true;
			if (command.Contains(CMD_RFV)) return true;
			if (command.Contains(CMD_RFS)) return true;
			if (command.Contains(CMD_RFH)) return true;
			if (command.Contains(CMD_RFP)) return true;
			if (command.Contains(CMD_RFM)) return true;
			// RS is accepted only when the whole command is shorter than four characters, such as
			// "1RS". Longer text containing RS is rejected unless a later code matches it.
			if (command.Contains(CMD_RS) && command.Length < 4) return true;
			if (command.Contains(CMD_RT)) return true;
			if (command.Contains(CMD_SA)) return true;
			if (command.Contains(CMD_SL)) return true;
			if (command.Contains(CMD_SR)) return true;
			if (command.Contains(CMD_SSD)) return true;
			if (command.Contains(CMD_SSP)) return true;
			if (command.Contains(CMD_SSN)) return true;
			if (command.Contains(CMD_SSK)) return true;
			if (command.Contains(CMD_SSI)) return true;
			if (command.Contains(CMD_SST)) return true;
			if (command.Contains(CMD_ST)) return true;
			if (command.Contains(CMD_SU)) return true;
			if (command.Contains(CMD_TB)) return true;
			if (command.Contains(CMD_TE)) return true;
			if (command.Contains(CMD_TH)) return true;
			if (command.Contains(CMD_TOD)) return true;
			if (command.Contains(CMD_TOT)) return true;
			if (command.Contains(CMD_TP)) return true;
			if (command.Contains(CMD_TS)) return true;
			if (command.Contains(CMD_VA)) return true;
			if (command.Contains(CMD_VE)) return true;
			if (command.Contains(CMD_XF)) return true;
			if (command.Contains(CMD_XN)) return true;
			if (command.Contains(CMD_XR)) return true;
			if (command.Contains(CMD_XS)) return true;
			if (command.Contains(CMD_XU)) return true;
			if (command.Contains(CMD_ZT)) return true;
			return false;
		}

		/// <summary>
		/// This method maps a two-character state code to its resource text. Codes not listed here
		/// return an empty string.
		/// </summary>
		private string GetTSState(string state)
		{
			if (state == "0A")
				return m_resManager.GetString("ControllerState0A");
			if (state == "0B")
				return m_resManager.GetString("ControllerState0B");
			if (state == "0C")
				return m_resManager.GetString("ControllerState0C");
			if (state == "0D")
				return m_resManager.GetString("ControllerState0D");
			if (state == "0E")
				return m_resManager.GetString("ControllerState0E");
			if (state == "0F")
				return m_resManager.GetString("ControllerState0F");
			if (state == "10")
				return m_resManager.GetString("ControllerState10");
			if (state == "11")
				return m_resManager.GetString("ControllerState11");
			if (state == "12")
				return m_resManager.GetString("ControllerState12");
			if (state == "13")
				return m_resManager.GetString("ControllerState13");
			if (state == "14")
				return m_resManager.GetString("ControllerState14");
			if (state == "1E")
				return m_resManager.GetString("ControllerState1E");
			if (state == "1F")
				return m_resManager.GetString("ControllerState1F");
			if (state == "28")
				return m_resManager.GetString("ControllerState28");
			if (state == "32")
				return m_resManager.GetString("ControllerState32");
			if (state == "33")
				return m_resManager.GetString("ControllerState33");
			if (state == "34")
				return m_resManager.GetString("ControllerState34");
			if (state == "3C")
				return m_resManager.GetString("ControllerState3C");
			if (state == "3D")
				return m_resManager.GetString("ControllerState3D");
			return "";
		}

		private string GetTSError(string errorTS)
		{
			string strErrorTS = string.Empty;

			string hexString = errorTS.ToUpper();
			// Error_C1 is 16, so it serves as the radix here and the four characters parse as
			// hexadecimal. For example, "0011" gives 17, which sets bits D1 and C1. Characters
			// that are not hex digits make Convert.ToInt32 throw, and nothing in this method
			// catches it.
			int intErrorTS = Convert.ToInt32(hexString, Error_C1);
			// A zero status returns an empty string, so callers can treat an empty errorCode as
			// "no hardware error".
			if (intErrorTS == 0)
				return strErrorTS;

			// Every set bit appends its own resource text after this prefix. For "0011" the result
			// is "TS error = 0011 , <D1 text>, <C1 text>".
			strErrorTS = string.Format("TS error = {0} ", hexString);
			if ((intErrorTS & Error_D1) == Error_D1)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorD1");
			if ((intErrorTS & Error_D2) == Error_D2)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorD2");
			if ((intErrorTS & Error_D3) == Error_D3)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorD3");
			if ((intErrorTS & Error_D4) == Error_D4)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorD4");

			if ((intErrorTS & Error_C1) == Error_C1)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorC1");
			if ((intErrorTS & Error_C2) == Error_C2)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorC2");
			if ((intErrorTS & Error_C3) == Error_C3)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorC3");
			if ((intErrorTS & Error_C4) == Error_C4)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorC4");

			if ((intErrorTS & Error_B1) == Error_B1)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorB1");
			if ((intErrorTS & Error_B2) == Error_B2)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorB2");
			if ((intErrorTS & Error_B3) == Error_B3)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorB3");
			if ((intErrorTS & Error_B4) == Error_B4)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorB4");

			if ((intErrorTS & Error_A1) == Error_A1)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorA1");
			if ((intErrorTS & Error_A2) == Error_A2)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorA2");
			if ((intErrorTS & Error_A3) == Error_A3)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorA3");
			if ((intErrorTS & Error_A4) == Error_A4)
				strErrorTS += ", " + m_resManager.GetString("ControllerErrorA4");

			return strErrorTS;
		}
		/// <summary>
		/// This function check the response of the super AGILIS for a write command.
		/// </summary>
		/// <param name="command">command string</param>
		/// <param name="returnCode">command return code</param>
		/// <returns>Returns an empty string if no problems with return code, else the error description.</returns>
		private string checkReturnCode(string command, int returnCode)
		{
			string strErrorDesc = string.Empty;
			// Any nonzero transport code becomes an error text and shows a blocking message box.
			// This method runs on every setter, so a UI thread must be available.
			if (returnCode != SUCCESS)
			{
				strErrorDesc = string.Format("{0} command: Communication error {1}", command, returnCode);
				MessageBox.Show(strErrorDesc, "check return code");
			}
			return strErrorDesc;
		}
		/// <summary>
		/// Check COM response. 
		/// </summary>
		/// <param name="commandString">command sent to device.</param>
		/// <param name="returnCode">return code of command from device.</param>
		/// <param name="responseString">response from device command.</param>
		/// <returns>Returns an empty string if the response is valid, else the error description.</returns>
		private string checkReturnCodeAndResponse(string commandString, int returnCode, string responseString)
		{
			string errorDesc = string.Empty;
			string errString = string.Empty;
			// The call succeeds only when the transport reports success and the trimmed reply
			// contains the command echo. An empty reply gives Error_005 and a missing echo gives
			// Error_006, each with a message box.
			if (returnCode == SUCCESS)
			{
				if (responseString.Length > 0)
				{
					if (!responseString.Contains(commandString))
						LogResponseError("Error_006", out errorDesc, commandString, responseString);
				}
				else
					LogResponseError("Error_005", out errorDesc, commandString, responseString);
			}
			else
			{
				// On a transport failure the returned text holds the command and the numeric code,
				// for example "1AC command: Communication error 3".
				errorDesc = string.Format("{0} command: Communication error {1}", commandString, returnCode);
				if (responseString.Length > 0)
					MessageBox.Show(errorDesc, "Communication error");
			}
			return errorDesc;
		}

		private void decodeStringFromResponse(string command, string response, out string strValue)
		{
			strValue = string.Empty;
			// Any exception leaves strValue empty, so an unreadable reply returns success with an
			// empty value.
			try
			{
				if (response.Length > 0)
				{
					// find last command character
					int indexCmd = response.IndexOf(command[command.Length - 1]);
					if (indexCmd >= 0) response = response.Substring(indexCmd + 1, response.Length - indexCmd - 1);
					strValue = response;
				}
			}
			catch (Exception)
			{
				//ignore any error and return an empty string
			}
		}

		/// <summary>
		/// The number is taken after the command where the reply starts with it. For example,
		/// command "1AC" and reply "1AC20.5" give 20.5, and the second field "0.5" of "1DB-0.5,0.5"
		/// gives 0.5.
		/// </summary>
		private void decodeDoubleFromResponse(string command, string response, out double dblValue)
		{
			// A reply that does not parse leaves 0 here rather than the double.MinValue the
			// callers preset. A failed parse therefore reads as zero and is not reported as an
			// error.
			dblValue = 0;
			try
			{
				if (response.Length > 0)
				{
					if (command.Length > 0 && response.StartsWith(command))
						response = response.Substring(command.Length, response.Length - command.Length);
					// Invariant culture keeps '.' as the decimal separator whatever the PC's
					// locale. NumberStyles.Any also accepts a sign, exponent, or thousands
					// separators.
					dblValue = double.Parse(response, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
				}
			}
			catch (Exception)
			{
				//catch the format exception for not a number and return zero
			}
		}

		/// <summary>
		/// Unlike the double decoder, a parse failure leaves int.MinValue here, so callers can tell
		/// "no value" apart from zero.
		/// </summary>
		private void decodeIntegerFromResponse(string command, string response, out int iValue)
		{
			iValue = int.MinValue;
			try
			{
				if (response.Length > 0)
				{
					// find last command character, its last place, so that "1MM1" gives 1
					int indexCmd = response.LastIndexOf(command[command.Length - 1]);
					if (indexCmd >= 0) response = response.Substring(indexCmd + 1, response.Length - indexCmd - 1);
					iValue = int.Parse(response, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
				}
			}
			catch (Exception)
			{
				//catch the format exception for not a number and return min value
			}
		}

		/// <summary>
		/// This returns one row per character holding its low eight bits, least significant first.
		/// For example, 'A' (65) becomes 1,0,0,0,0,0,1,0. Character codes above 255 lose their
		/// upper bits.
		/// </summary>
		private int[,] ConvertStringToBitArray(string s)
		{
			int[,] result = new int[s.Length, 8];
			for (int n = 0; n < s.Length; n++)
			{
				int charValue = s[n];
				for (int i = 0; i < 8; i++)
				{
					result[n, i] = charValue % 2;
					charValue = charValue / 2;
				}
			}
			return result;
		}
		#endregion

		/// <summary>
		/// Shows the resource error text together with the command and the raw reply, and hands the
		/// same resource text back to the caller as errorDesc.
		/// </summary>
		private void LogResponseError(string resourceErrorString, out string errorDesc, string command, string response)
		{
			// The returned description is the resource text alone. The command and the reply
			// appear only in the message box.
			errorDesc = m_resManager.GetString(resourceErrorString);
			MessageBox.Show(string.Format("{0}: {1} {2} => {3} {4}", errorDesc, m_getResourceCmdStr, command, m_getResourceResponseStr, response), "Response error");
		}
	}
}
