// STAND-IN for the CAD host program: it does the host's part of starting an add-in and no more.
// It calls Module1.MegaMain with the command line it is given, then prints the drawing that the
// stand-in host library (libcadhost.so) holds.
using System;
using System.Runtime.InteropServices;

namespace CadHost
{
    static class Program
    {
        [DllImport("cadhost")]
        static extern int cadhost_entity(int i, out uint id, out ushort type);

        [STAThread]
        static unsafe int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: cadhost.exe \"Load <path>/AddIn.dll <namespace> [parameters]\"");
                return 2;
            }
            fixed (char* command = args[0])
            {
                Module1.MegaMain(null, command);
            }
            for (int i = 0; cadhost_entity(i, out uint id, out ushort type) != 0; i++)
            {
                Console.WriteLine("cadhost: entity {0} type {1}", id, type);
            }
            return 0;
        }
    }
}
