using System;
using System.Threading;
using CommandInterfaceSuperAGILIS;

// Example of the command library: opens the port given on the command line, reads identity, state
// and limits, sets and reads back the acceleration, and makes one closed-loop move.
class Example
{
    static void Main(string[] args)
    {
        SuperAGILIS Controller = new SuperAGILIS();
        Console.WriteLine("Ports: " + string.Join(", ", Controller.GetDevices()));
        if (Controller.OpenInstrument(args[0]) != 0)
            return;

        string Id, Version, ErrorWord, State, Err;
        double Left, Right, Acceleration, Position;
        Controller.ID_Get(1, out Id, out Err);
        Controller.VE(1, out Version, out Err);
        Controller.TS(1, out ErrorWord, out State, out Err);
        Controller.SL_Get(1, out Left, out Err);
        Controller.SR_Get(1, out Right, out Err);
        Console.WriteLine("Stage " + Id + ", version" + Version + ", state " + State + ", limits " + Left + " to " + Right);

        Controller.AC_Set(1, 20, out Err);
        Controller.AC_Get(1, out Acceleration, out Err);
        Console.WriteLine("Acceleration set to 20, read back " + Acceleration);

        Controller.OR(1, out Err);
        Controller.PA_Set(1, 1.5, out Err);
        Thread.Sleep(1000);
        Controller.TP(1, out Position, out Err);
        Controller.TS(1, out ErrorWord, out State, out Err);
        Console.WriteLine("After PA1.5: position " + Position + ", state " + State);
        Controller.CloseInstrument();
    }
}
