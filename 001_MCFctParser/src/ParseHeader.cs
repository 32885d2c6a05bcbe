/*
 * Collects the distinct function names declared in megacad.h. Every line that starts with EXT(
 * after leading whitespace yields the first later space-separated word containing a parenthesis,
 * cut before it. ParseSource later searches source lines for these names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MCFctParser
{
    public class ParseHeader
    {
        public List<string> FunctionNames;

        public ParseHeader()
        {
            FunctionNames = new List<string>();
        }

        public bool Parse(string headerpath)
        {
            string file = Path.Combine(headerpath, "megacad.h");
            if(!File.Exists(file))
            {
                MessageBox.Show(String.Format("Datei {0} ist nicht vorhanden !\n", file));
                return false;
            }
            string[] lines = File.ReadAllLines(file);
            string fkt;
            foreach(string line in lines)
            {
                fkt = "";
                if(ValidFktName(line, ref fkt))
                {
                    // Duplicates are skipped, so each name appears once, in first-seen order.
                    if (!FunctionNames.Contains(fkt))
                    {
                        FunctionNames.Add(fkt);
                    }
                }
            }
            return true;
        }

        private bool ValidFktName(string line, ref string fkt)
        {
            line = line.TrimStart();
            if ( line.StartsWith("EXT("))
            {
                char[] splitter = {' '};
                string[] words = line.Split(splitter);
                for(int i = 1; i < words.Count(); i++)
                {
                    if(words[i].Contains("("))
                    {
                        int idx = words[i].IndexOf('(');
                        // The buffer is two chars longer than the copied name, so the string ends
                        // in two '\0' characters, which ParseSource trims before comparing.
                        // Example: 'EXT(x) int Foo(int a);' gives words[1] 'int', then words[2]
                        // 'Foo(int', so idx is 3 and fkt is Foo followed by two '\0'.
                        char[] name = new char[idx + 2];
                        words[i].CopyTo(0, name, 0, idx);
                        fkt = new string(name);
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
