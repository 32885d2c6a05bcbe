/*
 * Drives the host through the .NET add-in loader and the CMegaInterface calls that reach it. Two
 * MegaInvoke classes in their own namespaces are loaded from this test assembly: one records its
 * parameters and call count, and the other has no MegaMain, so loading it must fail. HostOutput
 * passes command lines to Module1.MegaMain, captures what is written to file descriptor 1, and
 * reads the text of a message box shown meanwhile. Load returns the CMegaInterface that the loaded
 * add-in built, found through the static Last field, so what one test sets up stays visible to the
 * others in the "host" collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MegaDotNet;
using Xunit;

namespace MegaDotNet.Tests.AddInA
{
    /// <summary>
    /// A test add-in that MegaMain loads from the test assembly.
    /// </summary>
    public class MegaInvoke
    {
        /// <summary>
        /// Every constructor sets Last, which lets tests reach the instance the loader created.
        /// </summary>
        public static MegaInvoke Last;
        public CMegaInterface Mega;
        public string Parameters;
        public int Calls;

        /// <summary>
        /// The environment object from the loader is handed on to CMegaInterface.
        /// </summary>
        public MegaInvoke(object environment)
        {
            Mega = new CMegaInterface(environment);
            Last = this;
        }

        /// <summary>
        /// Calls lets a test see that a second Load reuses the same instance.
        /// </summary>
        public void MegaMain(string file, string parameters)
        {
            Parameters = parameters;
            Calls++;
        }
    }
}

namespace MegaDotNet.Tests.AddInWithoutMain
{
    /// <summary>
    /// This class has a constructor but no MegaMain, so the loader reports the missing function.
    /// </summary>
    public class MegaInvoke
    {
        public MegaInvoke(object environment)
        {
        }
    }
}

namespace MegaDotNet.Tests
{
    /// <summary>
    /// Runs an action and returns what the stand-in host printed on standard output meanwhile.
    /// </summary>
    static class HostOutput
    {
        /// <summary>
        /// These libc calls point descriptor 1 itself at a file, which also catches native writes
        /// that bypass Console.Out.
        /// </summary>
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);

        public static string Capture(Action action)
        {
            string file = Path.GetTempFileName();
            // Flushing first keeps text already buffered by Console.Out out of the capture file.
            Console.Out.Flush();
            // dup(1) keeps the original stdout so that finally can restore it, even if action
            // throws.
            int saved = dup(1);
            // Flag 1 opens the file write-only; GetTempFileName has already created it.
            int fd = open(file, 1 /* O_WRONLY */);
            dup2(fd, 1);
            // Once descriptor 1 refers to the file, the extra descriptor is no longer needed.
            close(fd);
            try
            {
                action();
            }
            finally
            {
                dup2(saved, 1);
                close(saved);
            }
            string text = File.ReadAllText(file);
            File.Delete(file);
            return text;
        }

        public static unsafe void MegaMain(string args)
        {
            // fixed pins the string so that its characters can be passed as a char pointer; the
            // first argument is null.
            fixed (char* p = args)
                Module1.MegaMain(null, p);
        }

        /// <summary>
        /// Runs an action and returns the text of the message box it shows, closing the box.
        /// </summary>
        public static string MessageOf(Action action)
        {
            string text = null;
            int me = Thread.CurrentThread.ManagedThreadId;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // The handler runs on Application.Idle while the box's message loop waits. It
                // finds the box by type name, reads the private msgbox_text field and closes the
                // box, which lets action return.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                // Idle events from other threads are ignored, and so is any idle before a box is
                // open.
                if (Thread.CurrentThread.ManagedThreadId != me || box == null)
                    return;
                // The handler removes itself first so that it reads one box only.
                Application.Idle -= idle;
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            Application.Idle += idle;
            action();
            // Removing it again covers the case where no box appeared; text then stays null.
            Application.Idle -= idle;
            return text;
        }

        public static CMegaInterface Load(string parameters)
        {
            // The command is Load, the quoted assembly path, the namespace that holds MegaInvoke,
            // and then the add-in's parameters.
            MegaMain(string.Format("Load \"{0}\" MegaDotNet.Tests.AddInA {1}", typeof(AddInA.MegaInvoke).Assembly.Location, parameters));
            return AddInA.MegaInvoke.Last.Mega;
        }
    }

    [Collection("host")]
    public class HostTests
    {
        [Fact]
        public void MegaMainLoadsAnAddInOnceAndPassesItsParameters()
        {
            // Quotes inside the parameters reach the add-in unchanged.
            HostOutput.Load("1 \"two words\"");
            AddInA.MegaInvoke first = AddInA.MegaInvoke.Last;
            Assert.Equal("1 \"two words\"", first.Parameters);
            int calls = first.Calls;

            // Loading the same assembly and namespace again reuses the instance: Last stays first,
            // and Calls rises by one.
            HostOutput.Load("3");
            Assert.Same(first, AddInA.MegaInvoke.Last);
            Assert.Equal("3", first.Parameters);
            Assert.Equal(calls + 1, first.Calls);
            // the add-in's interface gets its application id through the loaded DLL
            ushort id = first.Mega.MakeApplID("HostTests");
            Assert.NotEqual(0, id);
            Assert.Equal(id, first.Mega.GetApplID("HostTests"));
            // Asking again with the same name gives the same id.
            Assert.Equal(id, first.Mega.MakeApplID("HostTests"));
        }

        [Fact]
        public void MegaMainReportsBadArgumentsAndAddInsItCannotStart()
        {
            // the test assembly under a name of its own, so no add-in loaded from it is reused
            string dll = Path.Combine(Path.GetDirectoryName(typeof(AddInA.MegaInvoke).Assembly.Location), ".", "MegaDotNet.Tests.dll");
            // A DLL name without a namespace gets the parameter message.
            Assert.Equal("Invalid parameters, DLL-Name and namespace required", HostOutput.MessageOf(() => HostOutput.MegaMain("Load " + dll)));
            string missing = string.Format("Loading <{0}> failed: Could not find class <MegaInvoke> in namespace <NoSuchSpace>", dll);
            Assert.Equal(missing, HostOutput.MessageOf(() => HostOutput.MegaMain("Load " + dll + " NoSuchSpace")));
            // a failed load is not kept, so the next call tries again
            Assert.Equal(missing, HostOutput.MessageOf(() => HostOutput.MegaMain("Load " + dll + " NoSuchSpace")));
            Assert.Equal(string.Format("Loading <{0}> failed: Could not find function <MegaMain> in class <MegaInvoke>", dll),
                HostOutput.MessageOf(() => HostOutput.MegaMain("Load " + dll + " MegaDotNet.Tests.AddInWithoutMain")));
        }

        [Fact]
        public void AddInNamedWithoutFolderIsLoadedFromBesideTheLibrary()
        {
            string cwd = Directory.GetCurrentDirectory();
            AddInA.MegaInvoke before = AddInA.MegaInvoke.Last;
            // No copy of the DLL is expected in the temp folder, yet the load succeeds without a
            // message, so it finds the DLL beside the library.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            try
            {
                Assert.Null(HostOutput.MessageOf(() => HostOutput.MegaMain("Load MegaDotNet.Tests.dll MegaDotNet.Tests.AddInA beside")));
                Assert.Equal("beside", AddInA.MegaInvoke.Last.Parameters);
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
                // Last is put back as it was before this test.
                AddInA.MegaInvoke.Last = before;
            }
        }

        [Fact]
        public void CommandsAndTextsReachTheHost()
        {
            CMegaInterface mega = HostOutput.Load("");
            string output = HostOutput.Capture(() =>
            {
                // The non-ASCII ä must come through unchanged in the captured text.
                mega.MegaCMD("LINE 0,0 ä");
                mega.MouseHelp("first", "second", mega.HlpInv(BasicColors.Red, BasicColors.Blue, true));
                mega.SetFuncText("func");
            });
            Assert.Contains("cadhost: MegaCMD LINE 0,0 ä\n", output);
            // The third value is the number HlpInv returned, printed as is.
            Assert.Contains("cadhost: MouseHelp first | second | 32788\n", output);
            Assert.Contains("cadhost: SetFuncText func\n", output);
            // SetSnapMode returns the previous mode: SNP_Nix first, then SNP_Mid.
            Assert.Equal(SnapMode.SNP_Nix, mega.SetSnapMode(SnapMode.SNP_Mid));
            Assert.Equal(SnapMode.SNP_Mid, mega.SetSnapMode(SnapMode.SNP_Nix));
            Assert.Equal(0u, mega.LicenseTerms());
        }

        [Fact]
        public void SessionStateIsKeptAsSet()
        {
            CMegaInterface mega = HostOutput.Load("");
            mega.SetMod2D(true);
            Assert.True(mega.GetMod2D() && mega.IsMod2D());
            mega.SetMod2D(false);
            Assert.False(mega.GetMod2D());

            // Sheet 2 is not the model sheet; SetSheetAllowed returns true while it is current and
            // false once sheet 0 is.
            Assert.True(mega.SetCurrentSheet(2));
            Assert.False(mega.IsModelSheetActive());
            Assert.True(mega.SetSheetAllowed());
            Assert.True(mega.SetCurrentSheet(0));
            Assert.False(mega.SetSheetAllowed());

            // Flags can be set on "view A" only after SetWorkingSheet has made it, and removing it
            // twice fails the second time.
            Assert.False(mega.SetWorkingSheetFlags("view A", 0));
            Assert.True(mega.SetWorkingSheet("view A"));
            Assert.True(mega.SetWorkingSheetFlags("view A", 0));
            Assert.True(mega.RemoveWorkingSheet("view A"));
            Assert.False(mega.RemoveWorkingSheet("view A"));
        }

        [Fact]
        public void LayerListsAreReplacedWithTheDeleteFlagsPacked()
        {
            CMegaInterface mega = HostOutput.Load("");
            CLGList lay = new CLGList();
            lay.lst = 7;
            string output = HostOutput.Capture(() =>
            {
                // The line shows the layer value 7 and, with the last argument set, "delete
                // groups". A call with no lists returns false and prints nothing, since the whole
                // output is that one line.
                Assert.True(mega.LG_Replace(lay, null, false, true));
                Assert.False(mega.LG_Replace(null, null, true, true));
            });
            Assert.Equal("cadhost: LG_Replace layers 7 groups 0 delete groups\n", output);
        }

        [Fact]
        public void DrawingIsSavedLoadedAndListed()
        {
            CMegaInterface mega = HostOutput.Load("");
            string file = Path.GetTempFileName();
            CMegaLine line = new CMegaLine(1, 2, 3, 4);
            Assert.True(line.CreateEntity());
            // savecount makes the count nonzero, and a successful save (result 1) resets it to 0.
            mega.savecount();
            Assert.NotEqual(0, mega.GetSavecount());
            Assert.Equal(1, mega.SaveCurrentFile(file, SaveCurrentFlags.SCF_Ask_2DWS));
            Assert.Equal(0, mega.GetSavecount());
            Assert.True(mega.DeleteEntity(line.id));
            Assert.Null(mega.GetEntity(line.id));

            // Loading the saved file brings the line back under its old id.
            Assert.True(mega.SetCurrentFile(file));
            Assert.Equal(new CPoint2D(3, 4), ((CMegaLine)mega.GetEntity(line.id)).pntEnd);
            short count = 0;
            // PartList prints one line per entry, including the line's id with type code 3, and
            // its result equals the number of lines printed.
            string output = HostOutput.Capture(() => count = mega.PartList("", null, PartListFlags.PART_All));
            Assert.Contains(string.Format("cadhost: {0} 3\n", line.id), output);
            Assert.Equal(output.Split('\n').Length - 1, count);
            // A missing file cannot become the current file.
            Assert.False(mega.SetCurrentFile(file + ".missing"));
            File.Delete(file);
        }
    }
}
