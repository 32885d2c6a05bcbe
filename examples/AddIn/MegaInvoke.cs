using System;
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
            // A parameter "body=<id>" names a body entity, e.g. a box that cadhost.exe --box put in.
            foreach (string p in parameters.Split(' '))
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
            Console.WriteLine("AddIn: body {0} volume {1}, centre {2}, lumps {3}", id, mega.GetBodyVol(body), centre, mega.CountLumps(body));
            // cut in two by the plane through the centre, square to Z
            foreach (CMegaObj3D half in body.CutBodyPlane(new CMat44(centre)))
            {
                Console.WriteLine("AddIn: half volume {0}, centre {1}", mega.GetBodyVol(half), mega.GetBodyGrav(half));
                half.Dispose();
            }
            body.Dispose();
        }
    }
}
