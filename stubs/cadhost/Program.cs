// STAND-IN for the CAD host program: it does the host's part of starting an add-in and no more.
// It puts the box bodies named by --box into the drawing, calls Module1.MegaMain with the command
// line it is given, then sends the notifications named after it through Module1.MegaNotify (each
// name followed by its numbers, see notify.c) and prints their answers, then prints the drawing
// that the stand-in host library (libcadhost.so) holds.
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace CadHost
{
    static class Program
    {
        [DllImport("cadhost")]
        static extern int cadhost_entity(int i, out uint id, out ushort type);

        [DllImport("cadhost")]
        static extern unsafe void cadhost_notify_block(int code, uint[] n, int cnt, _nfypara* para);

        // in the order of the codes NFY_EXIT (1) ... NFY_SELENT (13)
        static readonly string[] notifications = { "exit", "free", "fnew", "dialog", "load", "redo", "save",
            "undo", "swap", "askmac", "copyent", "delent", "selent" };

        [STAThread]
        static unsafe int Main(string[] args)
        {
            // "--box dx,dy,dz" puts a box body into the drawing (the host's CreateCuboid) first.
            int a = 0;
            for (; a + 1 < args.Length && args[a] == "--box"; a += 2)
            {
                double[] size = Array.ConvertAll(args[a + 1].Split(','), v => double.Parse(v, CultureInfo.InvariantCulture));
                _Obj3D body;
                int id = Module1.CreateCuboid(size[0], size[1], size[2], null, &body);
                Console.WriteLine("cadhost: box {0} entity {1}", args[a + 1], id);
            }
            if (args.Length <= a)
            {
                Console.Error.WriteLine("usage: cadhost.exe [--box dx,dy,dz ...] \"Load <path>/AddIn.dll <namespace> [parameters]\" [notification [numbers] ...]");
                return 2;
            }
            fixed (char* command = args[a])
            {
                Module1.MegaMain(null, command);
            }
            for (a++; a < args.Length;)
            {
                string name = args[a++];
                int code = Array.IndexOf(notifications, name) + 1;
                if (code == 0)
                {
                    Console.Error.WriteLine("cadhost: unknown notification {0}", name);
                    return 2;
                }
                var n = new System.Collections.Generic.List<uint>();
                while (a < args.Length && uint.TryParse(args[a], out uint v))
                {
                    n.Add(v);
                    a++;
                }
                _nfypara para;
                cadhost_notify_block(code, n.ToArray(), n.Count, &para);
                Module1.MegaNotify(code, &para);
                string answer = code == Module1.NFY_ASKWHOLEMAC ? " answer " + para.answer
                    : code == Module1.NFY_COPYENT ? " copy allowed " + para.answer
                    : code == Module1.NFY_DELENT ? " retval " + para.answer : "";
                Console.WriteLine("cadhost: notified {0}{1}", name, answer);
            }
            for (int i = 0; cadhost_entity(i, out uint id, out ushort type) != 0; i++)
            {
                Console.WriteLine("cadhost: entity {0} type {1}", id, type);
            }
            return 0;
        }
    }
}
