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
        }
    }
}
