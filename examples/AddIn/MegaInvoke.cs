using System;
using System.Globalization;
using MegaDotNet;

namespace AddIn
{
    /// <summary>
    /// An add-in that MegaMain loads: "Load AddIn.dll AddIn [parameters]".
    /// </summary>
    public class MegaInvoke
    {
        private readonly CMegaInterface mega;

        public MegaInvoke(object environment)
        {
            mega = new CMegaInterface(environment);
            mega.Event_NF_Save += () => Console.WriteLine("AddIn: the drawing is about to be saved");
            mega.Event_NF_Exit += () => Console.WriteLine("AddIn: the host is exiting");
        }

        public void MegaMain(string file, string parameters)
        {
            Console.WriteLine("AddIn: parameters '{0}'", parameters);
            ushort id = mega.MakeApplID("AddIn");
            Console.WriteLine("AddIn: application id {0}, read back {1}", id, mega.GetApplID("AddIn"));
            mega.MegaCMD("LINE");
            mega.MouseHelp("first point", "cancel", 0);
            bool was2D = mega.GetMod2D();
            mega.SetMod2D(!was2D);
            Console.WriteLine("AddIn: 2D mode {0} -> {1}", was2D, mega.GetMod2D());

            // A line as long as the first parameter and a circle with the second as radius,
            // created in the drawing and read back by id.
            string[] sizes = parameters.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            double len = double.Parse(sizes[0], CultureInfo.InvariantCulture);
            double rd = double.Parse(sizes[1], CultureInfo.InvariantCulture);
            var line = new CMegaLine(0, 0, len, 0);
            var circle = new CMegaCircle(0, 0, rd);
            line.CreateEntity();
            circle.CreateEntity();
            var l = (CMegaLine)mega.GetEntity(line.id);
            var c = (CMegaCircle)mega.GetEntity(circle.id);
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "AddIn: line {0} from {1} to {2}, length {3:0.###}", l.id, l.pntStart, l.pntEnd, mega.EntityLen(l)));
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "AddIn: circle {0} at {1}, radius {2}, length {3:0.###}", c.id, c.pntCenter, c.rd, mega.EntityLen(c)));

            // A parameter "body=<id>" names a body entity, e.g. a box that cadhost.exe --box put in.
            foreach (string p in sizes)
                if (p.StartsWith("body="))
                    ShowBody(uint.Parse(p.Substring(5)));
        }

        private void ShowBody(uint id)
        {
            CMegaObj3D body = mega.GetEntity(id) as CMegaObj3D;
            if (body == null)
            {
                Console.WriteLine("AddIn: entity {0} is no body", id);
                return;
            }
            CPoint3D centre = mega.GetBodyGrav(body);
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "AddIn: body {0} volume {1:0.###}, centre {2}, lumps {3}", id, mega.GetBodyVol(body), centre, mega.CountLumps(body)));
            // cut in two by the plane through the centre, square to Z
            foreach (CMegaObj3D half in body.CutBodyPlane(new CMat44(centre)))
            {
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "AddIn: half volume {0:0.###}, centre {1}", mega.GetBodyVol(half), mega.GetBodyGrav(half)));
                half.Dispose();
            }
            body.Dispose();
        }
    }
}
