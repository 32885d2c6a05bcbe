/*
 * Counts how often the header's function names occur as whole words in every .cpp file under a
 * folder, subfolders included. Each line is split into word tokens and compared with each name.
 * Every match adds one to that name's FktElement in McFkts, which is created on first sight, so
 * the list holds only names that occur, in order of first occurrence. Progress goes out through
 * UpdateOnForm1 once per file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MCFctParser
{
    public class ParseSource
    {
        public List<FktElement> McFkts;
        private ParseHeader header;

        public event Action<string> UpdateOnForm1;

        public ParseSource(ParseHeader ph)
        { 
            McFkts = new List<FktElement>();
            header = ph;
        }

        public bool Parse(string srcpath)
        {
            string[] files = Directory.GetFiles(srcpath, "*.cpp", SearchOption.AllDirectories);
            int i = 1;
            string max = files.GetLength(0).ToString();
            foreach(string fi in files)
            {
                if (UpdateOnForm1 != null)
                {
                    UpdateOnForm1("Durchsuche Datei " + i.ToString() + " von " + max);
                }
                i++;
                string[] lines = File.ReadAllLines(fi);
                foreach(string line in lines)
                {
                    List<string> outFkts = new List<string>();
                    if (IsInParseHeader(line, outFkts))
                    {
                        foreach(string outFkt in outFkts)
                        {
                            int idx = IsInList(outFkt);
                            if (idx > -1)
                            {
                                McFkts[idx].Count++;
                            }
                            else
                            {
                                // Wenn noch nicht in der Liste dann zufuegen
                                FktElement fe = new FktElement(outFkt);
                                McFkts.Add(fe);
                            }
                        }
                    }
                }
                // Lets the form repaint the status label and respond between files, since the scan
                // runs on the UI thread.
                Application.DoEvents();
            }
            return true;
        }

        /// <summary>
        /// Linear search by exact name; returns the position or -1.
        /// </summary>
        private int IsInList(string fktname)
        {
            int idx = 0;
            foreach(FktElement fk in McFkts)
            {
                if(fk.Name == fktname)
                {
                    return idx;
                }
                idx++;
            }
            return -1;
        }

        private bool IsInParseHeader(string singleline, List<string> fktnames)
        {
            // Wenn die Source Zeile leer ist, fertig ==> 
            if (String.IsNullOrEmpty(singleline))
            {
                return false;
            }

            // Strips the two '\0' characters ParseHeader leaves on each name, so names can equal
            // the regex tokens.
            char[] trims = new char[] { '\0', '\t', '\n' };
            // Die Zeile wird einmal in Woerter zerlegt; Tabs und Zeilenenden gehoeren zu keinem Wort
            MatchCollection words = Regex.Matches(singleline, @"\w+");
            // Text in comments and string literals counts too, since the line is not parsed as
            // C++. Example: 'a = Foo(Foo(x));' yields tokens a, Foo, Foo and x, so Foo is added
            // twice and Parse raises its count by 2.
            foreach(string s in header.FunctionNames)
            {
                string fkt = s.TrimEnd(trims);
                // Jeder Aufruf zaehlt, aber nur wo der Name als ganzes Wort steht
                foreach(Match m in words)
                {
                    if (m.Value == fkt)
                    {
                        fktnames.Add(fkt);
                    }
                }
            }
            return fktnames.Count > 0;
        }
    }
}
