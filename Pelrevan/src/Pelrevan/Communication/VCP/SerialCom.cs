using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Collections;

using System.Threading;


namespace Pelrevan.Communication.VCP
{
    /// <summary>
    /// Wraps one shared SerialPort per COM name; every instance that opens the same name reuses the
    /// port kept in Global_COM and bumps its user count.
    /// </summary>
    public class SerialCom
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool QueryPerformanceFrequency(out long lpFrequency);
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        #region defines
        public const int NO_ERROR = 0;
        public const int ERR_PORT_NOT_OPENED = -100;
        public const int ERR_TIMEOUT = -101;
        public const int ERR_ARGUMENT_NULL = -102;
        
        #endregion

        #region constants

        public int BAUDRATE_VCP = 921600;

        private const string STR_TERMINATOR = "\r\n";

        private const int TIMEOUT_W = 5000;

        private const int TIMEOUT_R = 10000;

        private const int SEMAPHORE_INITIAL_COUNT = 0;

        private const int SEMAPHORE_MAXIMUM_COUNT = 1;
        
        #endregion

        #region local variables

        private Semaphore m_semVCP;

        // One binary semaphore per shared SerialPort, so that every instance using the same COM
        // name waits on the same one.
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<SerialPort, Semaphore> m_PortSemaphores =
            new System.Runtime.CompilerServices.ConditionalWeakTable<SerialPort, Semaphore>();

        private string m_strSerialPortName;

        private long m_frequency;

        #endregion

        #region public variables

        public SerialPort m_COMM;

        public bool m_bReadingFlag;

        public bool m_bTerminatorFlag;

        public string m_strTerminatorIN = STR_TERMINATOR;

        public string m_strTerminatorOUT = STR_TERMINATOR;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SerialCom()
        {
            // local variables initialization
            m_strSerialPortName = string.Empty;
           
            m_bReadingFlag = false;
            m_bTerminatorFlag = false;

            // The tick rate is read once; the read loops divide tick differences by it to get
            // milliseconds.
            QueryPerformanceFrequency(out m_frequency);

            // binary semaphore creation and initialization; Open replaces it by the port's own
            m_semVCP = new Semaphore(SEMAPHORE_INITIAL_COUNT, SEMAPHORE_MAXIMUM_COUNT);
            // release VCP semaphore (will be taken when task is running)
            if (m_semVCP != null)
                m_semVCP.Release(SEMAPHORE_MAXIMUM_COUNT);
        }


        /// <summary>
        /// retrieves a list with all serial ports available.
        /// </summary>
        /// <returns></returns>
        static public string[] GetSerialPorts()
        {
            return SerialPort.GetPortNames();
        }


        /// <summary>
        /// open the serial port specified in parameter using the options specified when the object was instantiated.
        /// </summary>
        /// <param name="strPortName"></param>
        /// <returns></returns>
        public int Open(string strPortName)
        {
            try
            {
                m_strSerialPortName = strPortName;
                // Returns the port already registered under this name, or a new unopened
                // SerialPort. An open shared port is never reconfigured, so the first opener's
                // baud rate and timeouts stay in force.
                m_COMM = Global_COM.GetSerialPortInstance(strPortName);
                m_semVCP = m_PortSemaphores.GetValue(m_COMM, p => new Semaphore(SEMAPHORE_MAXIMUM_COUNT, SEMAPHORE_MAXIMUM_COUNT));
                if (m_COMM != null && !m_COMM.IsOpen)
                {
                    // serial port setup
                    m_COMM.PortName = strPortName;
                    m_COMM.BaudRate = BAUDRATE_VCP;
                    m_COMM.DataBits = 8;
                    m_COMM.Parity = Parity.None;
                    m_COMM.StopBits = StopBits.One;
                    m_COMM.DtrEnable = false;
                    // DTR stays off and RTS on for every open; both overloads must set the same
                    // line state.
                    m_COMM.RtsEnable = true;
                    m_COMM.NewLine = STR_TERMINATOR;
                    m_COMM.WriteTimeout = TIMEOUT_W;
                    m_COMM.ReadTimeout = TIMEOUT_R;

                    // open serial port
                    m_COMM.Open();
                    if (!m_COMM.IsOpen)
                        return ERR_PORT_NOT_OPENED;
                }

                // This also runs when the port was already open, so each successful Open adds one
                // user to the shared count. Add only registers the name the first time, with a
                // count of 0, before the increment.
                if (m_COMM != null && m_COMM.IsOpen)
                {
                    Global_COM.AddSerialPortInstance(strPortName, m_COMM);
                    Global_COM.IncrementPortCounter(strPortName);
                }

            }
            catch (UnauthorizedAccessException e)
            {
                // Every failure is shown in a message box and turned into ERR_PORT_NOT_OPENED, so
                // this needs a UI context to show the dialog.
                MessageBox.Show(e.Message);
                return ERR_PORT_NOT_OPENED;
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message);
                return ERR_PORT_NOT_OPENED;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return ERR_PORT_NOT_OPENED;
            }
            return NO_ERROR;
        }



        /// <summary>
        /// open the serial port specified in parameter with the specified baud rate.
        /// </summary>
        /// <param name="strPortName"></param>
        /// <param name="ibaudrate"></param>
        /// <returns></returns>
        public int Open(string strPortName, System.Int32 ibaudrate)
        {
            try
            {
                m_strSerialPortName = strPortName;
                m_COMM = Global_COM.GetSerialPortInstance(strPortName);
                m_semVCP = m_PortSemaphores.GetValue(m_COMM, p => new Semaphore(SEMAPHORE_MAXIMUM_COUNT, SEMAPHORE_MAXIMUM_COUNT));
                if (m_COMM != null && !m_COMM.IsOpen)
                {
                    // serial port setup
                    m_COMM.PortName = strPortName;
                    m_COMM.BaudRate = ibaudrate;
                    m_COMM.DataBits = 8;
                    m_COMM.Parity = Parity.None;
                    m_COMM.StopBits = StopBits.One;
                    m_COMM.DtrEnable = false;
                    m_COMM.RtsEnable = true;
                    m_COMM.NewLine = STR_TERMINATOR;
                    m_COMM.WriteTimeout = TIMEOUT_W;
                    m_COMM.ReadTimeout = TIMEOUT_R;
                    // open serial port
                    m_COMM.Open();
                    if (!m_COMM.IsOpen)
                        return ERR_PORT_NOT_OPENED;
                }

                if (m_COMM != null && m_COMM.IsOpen)
                {
                    Global_COM.AddSerialPortInstance(strPortName, m_COMM);
                    Global_COM.IncrementPortCounter(strPortName);
                }

            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message);
                return ERR_PORT_NOT_OPENED;
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message);
                return ERR_PORT_NOT_OPENED;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return ERR_PORT_NOT_OPENED;
            }
            return NO_ERROR;
        }

        
        /// <summary>
        /// STOP the communication and closes the serial port.
        /// </summary>
        public void Close()
        {
            if (m_COMM != null)
            {
                if (m_COMM.IsOpen)
                {
                    // Waits with no time limit so that closing cannot overlap a send or read in
                    // progress on this instance.
                    if (m_semVCP != null)
                        m_semVCP.WaitOne(); 

                    // decrement counter
                    int iTemp = Global_COM.DecrementPortCounter(m_strSerialPortName);
                    // remove and close the serial port instance if counter equal 0; other users
                    // keep a shared port open, and this instance lets go of it
                    if (iTemp == 0)
                    {
                        Global_COM.RemoveSerialPortInstance(m_strSerialPortName);
                        m_COMM.Close();
                    }
                    m_COMM = null;
                    if (m_semVCP != null)
                        m_semVCP.Release();
                }
            }
        }



        /// <summary>
        /// indicates if the serial port is open or not.
        /// </summary>
        /// <returns></returns>
        public bool IsOpened()
        {
            bool isOpen = false;

            if (m_COMM != null)
                isOpen = m_COMM.IsOpen;

            return isOpen;
        }




        /// <summary>
        /// send the string command in parameter through the serial port.
        /// The command is terminated by m_strTerminatorIN.
        /// </summary>
        /// <param name="strCommand"></param>
        /// <returns></returns>
        public int SendCommand(string strCommand)
        {
            try
            {
                // command sending
                if (m_COMM != null && m_COMM.IsOpen)
                {
                    // Without the lock nothing is sent, and nothing is released.
                    if (m_semVCP != null && !m_semVCP.WaitOne(TIMEOUT_W))
                        return ERR_TIMEOUT;

                    // NewLine is set on the shared port before every write because ReadResponse
                    // and SendAndWaitResponse switch it to the read terminator.
                    m_COMM.NewLine = m_strTerminatorIN;
                    m_COMM.WriteLine(strCommand);

                    if (m_semVCP != null)
                        m_semVCP.Release();

                    return NO_ERROR;
                }

                return ERR_PORT_NOT_OPENED;
            }
            catch (System.TimeoutException)
            {
                if (m_semVCP != null)
                    m_semVCP.Release();

                return ERR_TIMEOUT;

            }
            catch (System.InvalidOperationException)
            {
                if (m_semVCP != null)
                    m_semVCP.Release();

                return ERR_PORT_NOT_OPENED;
            }
            catch (System.ArgumentNullException)
            {
                if (m_semVCP != null)
                    m_semVCP.Release();

                return ERR_ARGUMENT_NULL;
            }
            catch (System.Exception)
            {
                if (m_semVCP != null)
                    m_semVCP.Release();

                return ERR_PORT_NOT_OPENED;
            }
        }



        /// <summary>
        /// read characters from the serial port buffer.
        /// Response is terminated by m_strTerminatorOUT.
        /// </summary>
        /// <param name="sbResponse"></param>
        /// <returns></returns>
        public int ReadResponse(StringBuilder sbResponse)
        {
            try
            {
                int iError = ERR_PORT_NOT_OPENED;
                if (m_COMM != null)
                {
                    if (m_COMM.IsOpen)
                    {
                        if (m_semVCP != null && !m_semVCP.WaitOne(TIMEOUT_R))
                            return ERR_TIMEOUT;

                        int iTimeout = m_COMM.ReadTimeout;
                        iError = NO_ERROR;

                        string strTemp = string.Empty;
                        // set terminator
                        m_COMM.NewLine = m_strTerminatorOUT;
                        long lTemp1;
                        long lTemp2;
                        char cTemp = (char)0;
                        int iBufferSize = 0;
                        int iCounterMessage = 0;

                        QueryPerformanceCounter(out lTemp1);

                        do
                        {

                            // ReadLine blocks up to ReadTimeout waiting for m_strTerminatorOUT; if
                            // nothing arrives it throws TimeoutException, which returns
                            // ERR_TIMEOUT, even when earlier lines were already appended.
                            strTemp = m_COMM.ReadLine();

                            // NULs are replaced by spaces so embedded zeros do not cut or garble
                            // the text appended to the caller's builder.
                            strTemp = strTemp.Replace('\0', ' ');

                            if (strTemp.Length > 0)
                            {

                                iCounterMessage++;
                                sbResponse.AppendLine(strTemp);

                                QueryPerformanceCounter(out lTemp1);

                            }


                            // read the char left 
                            iBufferSize = m_COMM.BytesToRead;
                            // After at least two lines, an empty input buffer gets a 50 ms grace
                            // period, so a reply split across several device writes keeps the loop
                            // going.
                            if ((iBufferSize == 0) && (iCounterMessage > 1))
                            {

                                System.Threading.Thread.Sleep(50);
                                iBufferSize = m_COMM.BytesToRead;

                            }


                            // A single leftover byte cannot hold a terminated line, so it is read
                            // as one char and appended raw; NUL is dropped.
                            if (iBufferSize == 1)
                            {

                                cTemp = (char)m_COMM.ReadChar();
                                if (cTemp != (char)0)
                                {

                                    sbResponse.AppendFormat("{0}", cTemp);
                                    
                                }
                                System.Threading.Thread.Sleep(50);
                                iBufferSize = m_COMM.BytesToRead;

                            }

                  
                            QueryPerformanceCounter(out lTemp2);

                        } while ((iBufferSize > 0) && ((lTemp2 - lTemp1) * 1000F / m_frequency) <= iTimeout);

                        if (m_semVCP != null)
                            m_semVCP.Release();
                    }
                }
                return iError;
            }
            catch (System.TimeoutException)
            {
                if (m_semVCP != null)
                    m_semVCP.Release();

                return ERR_TIMEOUT;

            }
            catch (System.InvalidOperationException)
            {
                if (m_semVCP != null)
                    m_semVCP.Release();

                return ERR_PORT_NOT_OPENED;
            }
            catch (System.ArgumentNullException)
            {
                if (m_semVCP != null)
                    m_semVCP.Release();

                return ERR_ARGUMENT_NULL;
            }
            catch (System.Exception)
            {
                if (m_semVCP != null)
                    m_semVCP.Release();

                return ERR_PORT_NOT_OPENED;
            }
        }



        /// <summary>
        /// send the string command in parameter through the serial port and 
        /// read response.
        /// The command is terminated by m_strTerminatorIN.
        /// </summary>
        /// <param name="strCommand"></param>
        /// <param name="sbResponse"></param>
        /// <returns></returns>
        public int SendAndWaitResponse(string strCommand, StringBuilder sbResponse)
        {
            try
            {
                int iError = ERR_PORT_NOT_OPENED;
                if (m_COMM != null)
                {
                    if (m_COMM.IsOpen)
                    {
                        if (m_semVCP != null && !m_semVCP.WaitOne(15000))
                            return ERR_TIMEOUT;

                        // command sending
                        m_COMM.NewLine = m_strTerminatorIN;
                        m_COMM.WriteLine(strCommand);

                        // small wait before waiting answer 
                        System.Threading.Thread.Sleep(5);

                        int iTimeout = m_COMM.ReadTimeout;
                        iError = NO_ERROR;

                        string strTemp = string.Empty;
                        // set terminator
                        m_COMM.NewLine = m_strTerminatorOUT;
                        long lTemp1;
                        long lTemp2;
                        char cTemp = (char)0;
                        int iBufferSize = 0;
                        int iCounterMessage = 0;

                        
                        QueryPerformanceCounter(out lTemp1);
                        // response reading
                        do
                        {

                            strTemp = m_COMM.ReadLine();

                            // Here NULs are replaced only in non-empty lines; ReadResponse
                            // replaces them before the length check.
                            if (strTemp.Length > 0)
                            {

                                iCounterMessage++;
                                strTemp = strTemp.Replace('\0', ' ');
                                sbResponse.AppendLine(strTemp);

                                QueryPerformanceCounter(out lTemp1);

                            }


                            // read the char left 
                            iBufferSize = m_COMM.BytesToRead;
                            if ((iBufferSize == 0) && (iCounterMessage > 1))
                            {

                                System.Threading.Thread.Sleep(50);
                                iBufferSize = m_COMM.BytesToRead;

                            }



                            if (iBufferSize == 1)
                            {

                                cTemp = (char)m_COMM.ReadChar();
                                if (cTemp != (char)0)
                                {

                                    sbResponse.AppendFormat("{0}", cTemp);
                                    
                                }
                                System.Threading.Thread.Sleep(50);
                                iBufferSize = m_COMM.BytesToRead;

                            }                           
                            QueryPerformanceCounter(out lTemp2);

                        } while ((iBufferSize > 0) &&
                                  ((lTemp2 - lTemp1) * 1000F / m_frequency) <= iTimeout);


                        if (m_semVCP != null) // we are at the end of the instruction
                            m_semVCP.Release();
                    }
                }
                return iError;
            }
            catch (System.TimeoutException)
            {
                if (m_semVCP != null)
                    m_semVCP.Release();

                return ERR_TIMEOUT;

            }
            catch (System.InvalidOperationException)
            {
                if (m_semVCP != null)
                    m_semVCP.Release();

                return ERR_PORT_NOT_OPENED;
            }
            catch (System.ArgumentNullException)
            {
                if (m_semVCP != null)
                    m_semVCP.Release();

                return ERR_ARGUMENT_NULL;
            }
            catch (System.Exception)
            {
                if (m_semVCP != null)
                    m_semVCP.Release();

                return ERR_PORT_NOT_OPENED;
            }
        }


    }


    /// <summary>
    /// static class used to manage multiswitch on the same COM port
    /// </summary>
    static public class Global_COM
    {
        #region static variables
        /// <summary>
        /// sorted list used to store all serial port opened and to avoid its reopening. this list is static because all instances of the SerialCom
        /// will share this information.
        /// </summary>
        static private SortedList m_SerialPortList = new SortedList();

        /// <summary>
        /// sorted list used to store the number of instances using a serial port. This list is static because all instances of the SerialCom
        /// will share this information.
        /// </summary>
        static private SortedList m_SerialPortCounter = new SortedList();
        #endregion

        /// <summary>
        /// get the instance of the SerialPort used to communicate with the controller.
        /// </summary>
        /// <param name="strSerialPortName"></param>
        /// <returns></returns>
        static public SerialPort GetSerialPortInstance(string strSerialPortName)
        {
            SerialPort COM = null;
            // ContainsKey and IndexOfKey search twice; a missing name falls through to a new port,
            // so this never returns null.
            if (m_SerialPortList != null && m_SerialPortList.ContainsKey(strSerialPortName))
            {
                int index = m_SerialPortList.IndexOfKey(strSerialPortName);
                if (index >= 0)
                    COM = (SerialPort)m_SerialPortList.GetByIndex(index);
            }
            if (COM == null)
                COM = new SerialPort();

            return COM;
        }



        /// <summary>
        /// add a serial port instance in the list (if not already exist)
        /// </summary>
        /// <param name="strSerialPortName"></param>
        /// <param name="COM"></param>
        static public void AddSerialPortInstance(string strSerialPortName, SerialPort COM)
        {
            if (m_SerialPortList != null && !m_SerialPortList.ContainsKey(strSerialPortName))
            {
                m_SerialPortList.Add(strSerialPortName, COM);
                // The counter starts at 0 and is raised by IncrementPortCounter in Open right
                // after.
                m_SerialPortCounter.Add(strSerialPortName, 0);
            }
        }


        /// <summary>
        /// delete the serial port instance from the list
        /// </summary>
        /// <param name="strSerialPortName"></param>
        static public void RemoveSerialPortInstance(string strSerialPortName)
        {
            if (m_SerialPortList != null && m_SerialPortList.ContainsKey(strSerialPortName))
            {
                m_SerialPortList.Remove(strSerialPortName);
                m_SerialPortCounter.Remove(strSerialPortName);
            }
        }



        /// <summary>
        /// function used to retrieve the counter associated with a serial port instance
        /// </summary>
        /// <param name="strSerialPortName"></param>
        /// <returns></returns>
        static public int GetPortCounter(string strSerialPortName)
        {
            int iCounter = 0;
            if (m_SerialPortCounter != null)
            {
                int index = m_SerialPortCounter.IndexOfKey(strSerialPortName);
                if (index >= 0)
                    iCounter = (int)m_SerialPortCounter.GetByIndex(index); 
            }
            return iCounter;
        }




        /// <summary>
        /// function used to increment a counter and to retrieve its value.
        /// </summary>
        /// <param name="strSerialPortName"></param>
        /// <returns></returns>
        static public int IncrementPortCounter(string strSerialPortName)
        {
            int iCounter = 0;
            if (m_SerialPortCounter != null)
            {
                int index = m_SerialPortCounter.IndexOfKey(strSerialPortName);
                // An unknown name is left alone and returns 0, the same as a count of 0.
                if (index >= 0)
                {
                    iCounter = (int)m_SerialPortCounter.GetByIndex(index);
                    iCounter++;
                    m_SerialPortCounter.SetByIndex(index, iCounter);
                }
            }
            return iCounter;
        }



        /// <summary>
        /// function used to decrement a counter and to retrieve its value. If the counter must be
        /// equal to 0, we return 0.
        /// </summary>
        /// <param name="strSerialPortName"></param>
        /// <returns></returns>
        static public int DecrementPortCounter(string strSerialPortName)
        {
            int iCounter = 0;
            if (m_SerialPortCounter != null)
            {
                int index = m_SerialPortCounter.IndexOfKey(strSerialPortName);
                if (index >= 0)
                {
                    iCounter = (int)m_SerialPortCounter.GetByIndex(index);
                    // The counter never drops below 0, so an extra Close returns 0 and causes the
                    // port to be removed.
                    if (iCounter > 0)
                    {
                        iCounter--;
                        m_SerialPortCounter.SetByIndex(index, iCounter);
                    }
                }
            }
            return iCounter;
        }
    }




}
