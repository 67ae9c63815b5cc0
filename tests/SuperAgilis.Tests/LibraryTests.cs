/*
 * Drives the SuperAGILIS command library and the VCPWrap port wrapper directly against StandIn
 * stages. The tests cover shared-port opening with a per-port counter, two threads contending for
 * one port, VCP attribute round trips, typed setter and getter round trips, motion and status
 * queries, and raw command strings. Library calls return 0 on success and report error text
 * through an out argument. xUnit creates a new instance of the class for each test.
 */
using System.Collections.Generic;
using System.Threading;
using CommandInterfaceSuperAGILIS;
using Pelrevan.Communication.VCP;
using Xunit;

namespace SuperAgilis.Tests
{
    /// <summary>
    /// The command library as a caller uses it, against a stand-in of an encoder stage.
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// Collects the error-text out argument of the library calls. Because each test gets a
        /// fresh instance, no value carries over from another test.
        /// </summary>
        string Err;

        [Fact]
        public void PortsAreListedAndAPortSharedByTwoControllersIsOpenedOnceAndCounted()
        {
            using (StandIn Stage = new StandIn("CONEX-SAG-LS32P"))
            {
                SuperAGILIS First = new SuperAGILIS(), Second = new SuperAGILIS();
                Assert.Contains(Stage.Port, First.GetDevices());
                Assert.Equal(0, First.OpenInstrument(Stage.Port));
                Assert.Equal(0, Second.OpenInstrument(Stage.Port));
                // Both controllers opened the same port, and the count of 2 shows that the second
                // open joined the first one and did not fail.
                Assert.Equal(2, Global_COM.GetPortCounter(Stage.Port));

                string Version;
                Assert.Equal(0, Second.VE(1, out Version, out Err));
                Assert.Equal("CONEX-SAG-LS32P 1.0.0", Version.Trim());

                // While one controller's query holds the port (no one answers address 2, so it
                // waits for its read time-out), a write of the other that cannot have it in time
                // fails, and the query ends as it would alone.
                int Held = 0;
                double Acc;
                // The query goes to address 2, which no one answers, so this thread holds the port
                // until its read times out. The catch turns a semaphore overflow into -1, so that
                // case shows as a clear assert failure and does not crash the thread.
                Thread Holder = new Thread(() =>
                {
                    try { Held = First.AC_Get(2, out Acc, out Err); }
                    catch (SemaphoreFullException) { Held = -1; }
                });
                Holder.Start();
                // The pause lets the holder take the port before the write tries to get it.
                Thread.Sleep(300);
                Assert.Equal(1, Second.WriteToInstrument("1XF500", out Version));
                Holder.Join();
                Assert.Equal(SuperAGILIS.FAILURE, Held);

                // The port stays open for the other controller.
                Assert.Equal(0, First.CloseInstrument());
                Assert.Equal(1, Global_COM.GetPortCounter(Stage.Port));
                Assert.Equal(0, Second.VE(1, out Version, out Err));
                Assert.Equal(0, Second.CloseInstrument());
                Assert.Equal(0, Global_COM.GetPortCounter(Stage.Port));
            }
        }

        [Fact]
        public void VcpAttributesAreSetAndReadOnTheOpenPort()
        {
            using (StandIn Stage = new StandIn("CONEX-SAG-LS16"))
            {
                VCPWrap Vcp = new VCPWrap();
                Assert.Equal(VCPWrap.NO_ERROR, Vcp.Open(Stage.Port, 57600));
                string Value = "";
                // Attributes are passed and returned as strings. The baud rate read back equals
                // the value given to Open.
                Assert.Equal(0, Vcp.SetAttribute(Stage.Port, VCPWrap.TIMEOUT, "2000"));
                Assert.Equal(0, Vcp.GetAttribute(Stage.Port, VCPWrap.TIMEOUT, ref Value));
                Assert.Equal("2000", Value);
                Assert.Equal(0, Vcp.GetAttribute(Stage.Port, VCPWrap.BAUDRATE, ref Value));
                Assert.Equal("57600", Value);
                // An attribute name that the wrapper does not know returns -1.
                Assert.Equal(-1, Vcp.SetAttribute(Stage.Port, "Parity", "None"));
                Assert.Equal(VCPWrap.NO_ERROR, Vcp.Close());
                // A second Close on a port that is already closed returns -1.
                Assert.Equal(-1, Vcp.Close());
            }
        }

        [Fact]
        public void TypedSettersAreReadBackByTheirGettersOneAndSeveralValues()
        {
            using (StandIn Stage = new StandIn("CONEX-SAG-LS32P"))
            {
                SuperAGILIS C = Open(Stage);
                double Acc, Neg, Pos, N12, N6, P6, P12, ShiftKI, ScanKI;
                int XuNeg, XuPos, Jog;
                string Id;
                // The setters' return values are not checked. A setter that fails shows up only as
                // a wrong value read back by its getter.
                C.AC_Set(1, 20.5, out Err);
                C.DB_Set(1, -0.5, 0.25, out Err);
                C.KF_Set(1, 1, 2.5, 3, 4, out Err);
                C.SSK_Set(1, 0.1, 0.2, out Err);
                C.XU_Set(1, -30, 40, out Err);
                C.ID_Set(1, "MYSTAGE", out Err);
                Assert.Equal(0, C.AC_Get(1, out Acc, out Err));
                Assert.Equal(0, C.DB_Get(1, out Neg, out Pos, out Err));
                Assert.Equal(0, C.KF_Get(1, out N12, out N6, out P6, out P12, out Err));
                Assert.Equal(0, C.SSK_Get(1, out ShiftKI, out ScanKI, out Err));
                Assert.Equal(0, C.XU_Get(1, out XuNeg, out XuPos, out Err));
                Assert.Equal(0, C.ID_Get(1, out Id, out Err));
                // No jog was started, so the jog value is expected to read back as 0.
                Assert.Equal(0, C.JA_Get(1, out Jog, out Err));
                // Comparing whole arrays reports all mismatched values in one failure.
                Assert.Equal(new double[] { 20.5, -0.5, 0.25, 1, 2.5, 3, 4, 0.1, 0.2 },
                             new[] { Acc, Neg, Pos, N12, N6, P6, P12, ShiftKI, ScanKI });
                Assert.Equal(new[] { -30, 40, 0 }, new[] { XuNeg, XuPos, Jog });
                Assert.Equal("MYSTAGE", Id);
            }
        }

        [Fact]
        public void MotionReferencingAndStatusQueries()
        {
            using (StandIn Stage = new StandIn("CONEX-SAG-LS32P"))
            {
                SuperAGILIS C = Open(Stage);
                string ErrorWord, State, Code, Text, Version;
                double Position, Target, Rfs, Travel;
                int Moving, Mode;

                Assert.Equal(0, C.TS(1, out ErrorWord, out State, out Err));
                // A fresh stage reports an empty error word and state "0A" before OR.
                Assert.Equal(new[] { "", "0A" }, new[] { ErrorWord, State });
                C.OR(1, out Err);
                C.PA_Set(1, 1.5, out Err);
                C.MS(1, out Moving, out Err);
                C.TS(1, out ErrorWord, out State, out Err);
                Assert.Equal(1, Moving);
                Assert.Equal("29", State);
                Assert.Equal(0, C.MM_Get(1, out Mode, out Err));
                Assert.Equal(1, Mode);
                // The 600 ms wait gives the 1.5 move time to finish, so position and target match
                // and the state has changed from the moving state "29" to "33".
                Thread.Sleep(600);
                C.TP(1, out Position, out Err);
                C.TH(1, out Target, out Err);
                C.TS(1, out ErrorWord, out State, out Err);
                Assert.Equal(new[] { 1.5, 1.5 }, new[] { Position, Target });
                Assert.Equal("33", State);

                // Outside the limits: refused, and the error is kept until TB reads it.
                C.PA_Set(1, 20, out Err);
                C.TE(1, out Code, out Err);
                // TE reading the error does not clear it, because TB still returns C afterwards.
                // Only the second TB finds no error.
                C.TB(1, "?", out Text, out Err);
                Assert.Equal("C", Code);
                Assert.Equal("C Target outside the travel limits", Text);
                C.TB(1, "?", out Text, out Err);
                Assert.Equal("@ No error", Text);

                C.RFM(1, 16, out Err);
                C.RFS(1, out Rfs, out Err);
                C.RFT(1, out Travel, out Err);
                C.TS(1, out ErrorWord, out State, out Err);
                // RFS and RFT come back as 1.0 and 32 after RFM 16, and TS then reports a
                // non-empty error word.
                Assert.Equal(new[] { 1.0, 32 }, new[] { Rfs, Travel });
                Assert.Equal("TS error = 0200 , Error B2 (0x0200)", ErrorWord);

                List<string> Parameters;
                Assert.Equal(0, C.ZT(1, out Parameters, out Err));
                Assert.Contains("1SL-16", Parameters);
                Assert.Equal(0, C.VE(1, out Version, out Err));
                C.RS(1, out Err);
                C.TS(1, out ErrorWord, out State, out Err);
                // RS puts the stage back in the same "0A" state it started in.
                Assert.Equal("0A", State);
            }
        }

        [Fact]
        public void WriteToInstrumentReadsQueriesOnlyAndRefusesUnknownCommands()
        {
            using (StandIn Stage = new StandIn("CONEX-SAG-LS16"))
            using (DialogAnswerer Dialogs = new DialogAnswerer())
            {
                SuperAGILIS C = Open(Stage);
                string Reply;
                // A set command is written without reading, so the next query gets its own reply.
                Assert.Equal(0, C.WriteToInstrument("1xf500", out Reply));
                Assert.Equal("", Reply);
                Assert.Equal(0, C.WriteToInstrument("1XF?", out Reply));
                Assert.Equal("1XF500", Reply.Trim());
                // TS is a query without '?'.
                Assert.Equal(0, C.WriteToInstrument("1TS", out Reply));
                Assert.Equal("1TS00000A", Reply.Trim());

                // An unknown command returns 1 with "004" in the reply and raises one dialog,
                // which the DialogAnswerer counts.
                Assert.Equal(1, C.WriteToInstrument("1QQ", out Reply));
                Assert.Contains("004", Reply);
                Harness.WaitUntil(() => Dialogs.Texts.Count == 1, 5000);

                // "1SST?" holds ST, so it is classed as write-only and its reply is left unread: the
                // next query, to an address nobody answers, reads it and finds no echo of its own.
                C.WriteToInstrument("1SST?", out Reply);
                // The pause lets the unread reply arrive before the next query reads the port.
                Thread.Sleep(300);
                double Acc;
                Assert.Equal(SuperAGILIS.FAILURE, C.AC_Get(2, out Acc, out Err));
                Assert.Contains("006", Err);
            }
        }

        /// <summary>
        /// Creates and opens a controller and asserts that the open succeeded, so a failed open
        /// stops the test at once.
        /// </summary>
        SuperAGILIS Open(StandIn Stage)
        {
            SuperAGILIS C = new SuperAGILIS();
            Assert.Equal(0, C.OpenInstrument(Stage.Port));
            return C;
        }
    }
}
