using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.IO.Ports;
using System.ComponentModel;

namespace SuperAgilisGUI
{
	#region Enums

	/// <summary>
	/// Values are powers of two (1, 2, 4), so levels can be combined as bit flags, e.g. LogDebug |
	/// LogError = 5.
	/// </summary>
	enum ELogType
	{
		LogDebug  = 1,
		LogInfo   = 2,
		LogError  = 4,
	}

    /// <summary>
    /// All the controller's state human readeable
    /// </summary>
    public enum EControllerState
    {
        /// <summary>
        /// Zero is the default for an unset field, so an uninitialized state reads as Unknown.
        /// </summary>
        [Description("Unknown")]
        Unknown = 0,
        /// <summary>
        /// The tens digit groups a state family (10s ready open loop, 50s ready closed loop); the
        /// units digit tells what led there, e.g. 11 is open loop after homing.
        /// </summary>
        [Description("Ready OpenLoop after reset")]
        ReadyOpenLoop_reset = 10,
        [Description("Ready OpenLoop after homing")]
        ReadyOpenLoop_homing = 11,
        [Description("Ready OpenLoop after stepping")]
        ReadyOpenLoop_readycl = 12,
        [Description("Ready OpenLoop after config")]
        ReadyOpenLoop_config = 13,
        [Description("Ready OpenLoop Param error")]
        ReadyOpenLoop_noparam = 14,
        [Description("Ready OpenLoop after jogging")]
        ReadyOpenLoop_jogging = 15,
        [Description("Ready OpenLoop after scanning")]
        ReadyOpenLoop_scanning = 16,
        [Description("Ready OpenLoop after ClosedLoop")]
        ReadyOpenLoop = 17,
        [Description("Configuration")]
        Configuration = 20,
        [Description("Homing")]
        Homing = 30,
        [Description("Referencing")]
        Referencing = 31,
        [Description("Moving OpenLoop")]
        MovingOpenLoop = 40,
        [Description("Moving ClosedLoop")]
        MovingClosedLoop = 41,
        [Description("Ready ClosedLoop after homing")]
        ReadyClosedLoop_homing = 50,
        [Description("Ready ClosedLoop after moving")]
        ReadyClosedLoop_movingcl = 51,
        /// <summary>
        /// The name and the Description disagree; the Description is the text shown.
        /// </summary>
        [Description("Ready ClosedLoop after disable")]
        ReadyClosedLoop_homing2 = 52,
        [Description("Ready ClosedLoop after referencing")]
        ReadyClosedLoop_homing3 = 53,
        [Description("Disabled after ready")]
        Disabled_readyclosedloop = 60,
        [Description("Disabled after moving")]
        Disabled_movingcl = 61,
        [Description("Jogging")]
        Jogging = 70,
        [Description("Scanning")]
        Scanning = 80,
    }
    #endregion
}
