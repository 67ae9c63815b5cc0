using System;
using System.Text;
using Pelrevan.Communication.VCP;

        
namespace Pelrevan.Communication.VCP
{
    /// <summary>
    /// Thin facade over SerialCom that serialises calls on this instance with lock(this) and
    /// returns the same integer codes.
    /// </summary>
    public class VCPWrap
    {
        #region defines
        /// <summary>
        /// These values must match those in SerialCom, since the wrapper passes SerialCom's return
        /// codes straight through.
        /// </summary>
        public const int NO_ERROR = 0;
        public const int ERR_PORT_NOT_OPENED = -100;
        public const int ERR_TIMEOUT = -101;
        public const int ERR_ARGUMENT_NULL = -102;
        #endregion


        #region success or error message

        public const string STR_NO_ERROR = "No error";
        public const string STR_ERR_PORT_NOT_OPENED = "The specified port is not open";
        public const string STR_ERR_TIMEOUT = "The operation did not complete before the time-out period ended or No bytes were read";
        public const string STR_ERR_ARGUMENT_NULL = "A null reference is passed to a method that does not accept it as a valid argument";
        public const string STR_UNKNOWN_ERROR = "Unknown error";
        #endregion
        public const string TIMEOUT = "TimeOut";
        public const string BAUDRATE = "BaudRate";
        public const string TERMINATOR_WRITE = "TerminatorWrite";
        public const string TERMINATOR_READ = "TerminatorRead";

        SerialCom m_VCPCom;

        string m_strPortName;
    
    
        /// <summary>
        /// Construcor
        /// </summary>
        public VCPWrap()
        {
            m_VCPCom = new SerialCom();
        }


        static public string[] GetInstruments()
        {
            return SerialCom.GetSerialPorts();
        }


        public SerialCom VCPComInstance
        {
            get { return m_VCPCom; }
        }


        public string strPortName
        {
            get { return m_strPortName; }
        }
       

        /// <summary>
        /// Opens the specified port for communications. If the port is opened successfully, this function returns the error code NO_ERROR. 
        /// If the port is not opened an error code describing the error is returned. Do not call this function more than once on the same port before closing the port with Close()
        /// </summary>
        /// <param name="instrumentKey"></param>
        /// <param name="baudrate"></param>
        /// <returns></returns>
        public int Open(string instrumentKey, int baudrate)
        {
            // The lock guards only this wrapper; other wrappers on the same COM name share the
            // port, and they are ordered through the semaphore SerialCom keeps for that port.
            lock (this)
            {
                m_strPortName = instrumentKey;
                return m_VCPCom.Open(m_strPortName, baudrate);
            }
        }


        /// <summary>
        /// Check if communication is open. Return the current status of the communication port. TRUE indicates that communication is open and FALSE indicates that communication is closed.
        /// </summary>
        /// <returns></returns>
        public  bool IsOpen()
        {
            return m_VCPCom.IsOpened();
        }


        /// <summary>
        /// Sends a command to the device and reads the response. cmd - the command you want to send to the device.
        /// sbBuffer - buffer to which the message from the instrument is appended.
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="sbBuffer"></param>
        /// <returns></returns>
        public int Query(string cmd, ref StringBuilder sbBuffer)
        {
            lock (this)
            {
                return m_VCPCom.SendAndWaitResponse(cmd, sbBuffer);
            }
           
        }


        /// <summary>
        /// Write characters to the serial port buffer and then return. cmd - the command you want to send to the device.
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public int Write(string cmd)
        {
            lock (this)
            {
                return m_VCPCom.SendCommand(cmd);
            }
        }


        /// <summary>
        /// Read characters from the serial port buffer and return When done. sbBuffer - buffer to which the message from the instrument is appended.
        /// </summary>
        /// <param name="sbBuffer"></param>
        /// <returns></returns>
        public int Read(ref StringBuilder sbBuffer)
        {
            lock (this)
            {
                return m_VCPCom.ReadResponse(sbBuffer);
            }
         }

        /// <summary>
        /// Close the specified port for communications.
        /// </summary>
        /// <returns></returns>
        public int Close()
        {
            lock (this)
            {
                // Returns -1 when the port is absent or already closed, a code that
                // GetErrorDescription maps to "Unknown error".
                if (m_VCPCom.m_COMM != null && m_VCPCom.m_COMM.IsOpen)
                {
                    m_VCPCom.Close();
                    return NO_ERROR;
                }
                else
                {
                    return -1;
                }
            }
        }


        /// <summary>
        /// Return the error description for the specified error code
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public string GetErrorDescription(int error)
        {
            string strDescription = string.Empty;

            switch (error)
            {
                case NO_ERROR:
                    strDescription = STR_NO_ERROR;
                    break;
                case ERR_PORT_NOT_OPENED:
                    strDescription = STR_ERR_PORT_NOT_OPENED;
                    break;
                case ERR_TIMEOUT:
                    strDescription = STR_ERR_TIMEOUT;
                    break;
                case ERR_ARGUMENT_NULL:
                    strDescription = STR_ERR_ARGUMENT_NULL;
                    break;
                default:
                    strDescription = STR_UNKNOWN_ERROR;
                    break;
            }

            return strDescription;
        }



        /// <summary>
        /// instrumentKey is not used; settings always apply to the port this wrapper opened. Before
        /// Open, m_COMM is null, so TIMEOUT and BAUDRATE hit the NullReferenceException catch and
        /// return -1.
        /// </summary>
        public int SetAttribute(string instrumentKey, string AttributeName, string AttributeValue)
        {
            try
            {
                lock (this)
                {
                    switch (AttributeName)
                    {
                        case TIMEOUT:
                            {
                                // int.Parse throws FormatException or OverflowException on bad
                                // text; only NullReferenceException is caught, so these reach the
                                // caller.
                                m_VCPCom.m_COMM.ReadTimeout = int.Parse(AttributeValue);
                                break;
                            }
                        case BAUDRATE:
                            {
                                // This changes the shared port, so it affects every SerialCom
                                // using the same COM name.
                                m_VCPCom.m_COMM.BaudRate = int.Parse(AttributeValue);
                                break;
                            }
                        case TERMINATOR_WRITE:
                            {
                                // The write terminator takes effect on the next send, when
                                // SerialCom copies it into NewLine.
                                m_VCPCom.m_strTerminatorIN = AttributeValue;
                                break;
                            }
                        case TERMINATOR_READ:
                            {
                                m_VCPCom.m_strTerminatorOUT = AttributeValue;
                                break;
                            }
                        default:
                            {
                                return -1;
                            }
                    }
                    return NO_ERROR;
                }
            }
            catch (NullReferenceException)
            {
                    return -1;
            }
        }



        public int GetAttribute(string instrumentKey, string AttributeName, ref string AttributeValue)
        {
            try
            {
                lock (this)
                {
                    switch (AttributeName)
                    {
                        case TIMEOUT:
                            {
                                AttributeValue = Convert.ToString(m_VCPCom.m_COMM.ReadTimeout);
                                break;
                            }
                        case BAUDRATE:
                            {
                                AttributeValue = Convert.ToString(m_VCPCom.m_COMM.BaudRate);
                                break;
                            }
                        case TERMINATOR_WRITE:
                            {
                                // A null terminator is reported as an empty string, so the caller
                                // gets a non-null value.
                                AttributeValue = m_VCPCom.m_strTerminatorIN ?? "";
                                break;
                            }
                        case TERMINATOR_READ:
                            {
                                AttributeValue = m_VCPCom.m_strTerminatorOUT ?? "";
                                break;
                            }
                        default:
                            {
                                return -1;
                            }
                    }
                    return NO_ERROR;
                }
            }
            catch (NullReferenceException)
            {
                    return -1;
            }
        }
    }
}
