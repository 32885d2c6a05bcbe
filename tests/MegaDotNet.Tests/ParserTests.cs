/*
 * Tests of MCFctParser that drive Form1 inside a real message loop and also call ParseHeader and
 * ParseSource directly. Private controls of Form1 are reached by field name through reflection.
 * Each test gets a fresh temporary directory containing src/a/b, and the constructor and Dispose
 * both delete the settings XML so that no test sees another's saved paths. HeaderName supplies the
 * header file name the parser expects, so the tests write their declarations under that name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MCFctParser;
using Xunit;

namespace MegaDotNet.Tests
{
    // MCFctParser through Program and Form1. Application.ExecutablePath is the test host's, so the
    // settings XML lies beside it (removed before and after each test) and MegaDotNet.dll does not.
    [Collection("host")]
    public class ParserTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "parser" + Guid.NewGuid().ToString("N"));
        static readonly string Xml = Path.ChangeExtension(Application.ExecutablePath, ".xml");

        public ParserTests() { File.Delete(Xml); Directory.CreateDirectory(Path.Combine(dir, "src", "a", "b")); }
        public void Dispose() { File.Delete(Xml); Directory.Delete(dir, true); }

        // the header file name, read from the string ParseHeader.Parse loads
        static string HeaderName()
        {
            MethodInfo m = typeof(ParseHeader).GetMethod("Parse");
            byte[] il = m.GetMethodBody().GetILAsByteArray();
            // Scans for the ldstr opcode (0x72) whose 4-byte token has top byte 0x70, the
            // user-string heap tag, and resolves it. Stopping at Length - 4 keeps il[i + 4] in
            // range. The first such string ending in ".h" is the name.
            return Enumerable.Range(0, il.Length - 4).Where(i => il[i] == 0x72 && il[i + 4] == 0x70)
                .Select(i => m.Module.ResolveString(BitConverter.ToInt32(il, i + 1))).First(s => s.EndsWith(".h"));
        }

        string Write(string rel, string text) { File.WriteAllText(Path.Combine(dir, rel), text); return dir; }

        /// <summary>
        /// Reads a private instance field of the form by its name and casts it to T; a wrong name
        /// or type throws here.
        /// </summary>
        static T F<T>(Form1 f, string name) => (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        // once this thread's message loop is idle and find gives a form, act on it and close it
        static void OnIdle(Func<Form> find, Action<Form> act)
        {
            int me = Thread.CurrentThread.ManagedThreadId;
            // Declared as null first so that the lambda can refer to itself and unsubscribe.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Form f;
                // Skips idle events raised on other threads and waits while find still returns
                // null.
                if (Thread.CurrentThread.ManagedThreadId != me || (f = find()) == null) return;
                Application.Idle -= idle;
                act(f);
                // Closing the main form ends the surrounding Application.Run, so the caller
                // resumes.
                f.Close();
            };
            Application.Idle += idle;
        }

        // Form1 in its own message loop, as Program.Main runs it
        static void Run(Action<Form1> act)
        {
            Form1 form = new Form1();
            // find always returns the form, so act runs at the first idle after the form is shown.
            OnIdle(() => form, f => act(form));
            Application.Run(form);
        }

        [Fact]
        public void StartListsCallCountsAndDotNetMarkers()
        {
            // a name inside a longer one is no call of it, and each call on a line counts
            Write(HeaderName(), "EXT(int) Mega(int);\nEXT(void) MegaCMD(char *c);\nEXT(int) HostOnly(int a);\n");
            // The call in z.h below is not counted, so MegaCMD's 2 come from x.cpp and the nested
            // y.cpp. Mega, which appears only inside MegaCMD, gets no row.
            Write("src/x.cpp", "MegaCMD(\"a\"); int i = HostOnly(1);\n");
            Write("src/a/b/y.cpp", "\tMegaCMD(\"b\");\n");
            Write("src/a/z.h", "MegaCMD(\"c\");\n");
            string[] rows = null;
            Run(f =>
            {
                F<TextBox>(f, "textBoxHeader").Text = dir;
                F<TextBox>(f, "textBoxSearchPath").Text = Path.Combine(dir, "src");
                F<Button>(f, "buttonBrowse").PerformClick();
                rows = F<ListView>(f, "listViewFkt").Items.Cast<ListViewItem>()
                    .Select(i => i.Text + " " + i.SubItems[1].Text + " " + i.SubItems[2].Tag).OrderBy(s => s).ToArray();
            });
            Assert.Equal(new[] { "HostOnly 1 0", "MegaCMD 2 1" }, rows);
        }

        [Fact]
        public void PathsWrittenOnCloseAreShownAtNextStart()
        {
            // Closing the form writes the XML; the second Run reads it back into the text boxes.
            Run(f => { F<TextBox>(f, "textBoxHeader").Text = dir; F<TextBox>(f, "textBoxSearchPath").Text = "/some/Src"; });
            Assert.True(File.Exists(Xml));
            string shown = null;
            Run(f => shown = F<TextBox>(f, "textBoxHeader").Text + "|" + F<TextBox>(f, "textBoxSearchPath").Text);
            Assert.Equal(dir + "|/some/Src", shown);
        }

        [Fact]
        public void MainWithoutLibraryBesideTheHostReportsAndEnds()
        {
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MegaDotNet.dll")));
            Form shown = null;
            // With the library absent, Main shows a form titled McFctParser that is not Form1.
            // Closing it lets Main return.
            OnIdle(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is Form1 || f.Text == "McFctParser"), f => shown = f);
            typeof(Form1).Assembly.GetType("MCFctParser.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.False(shown is Form1);
            Assert.Equal("McFctParser", shown.Text);
        }

        [Fact]
        public void HeaderAndSourceRules()
        {
            ParseHeader ph = new ParseHeader();
            // The repeated Twice is listed once, and the lines without EXT or behind // are
            // skipped. Names may carry trailing NULs, hence the TrimEnd.
            Assert.True(ph.Parse(Write(HeaderName(), "EXT(int) Twice(int);\n  EXT(int) Twice(long);\nint NoExt(int);\n// EXT(int) Commented(int);\n")));
            Assert.Equal(new[] { "Twice" }, ph.FunctionNames.Select(n => n.TrimEnd('\0')));

            // an empty name stands as no whole word, so it is never counted
            ph.FunctionNames.Add("");
            Write("src/e.cpp", "\n\nTwice(1);\n\n");
            ParseSource ps = new ParseSource(ph);
            Assert.True(ps.Parse(Path.Combine(dir, "src")));
            Assert.Equal(new[] { "Twice 1" }, ps.McFkts.Select(e => e.Name + " " + e.Count));
        }
    }
}
