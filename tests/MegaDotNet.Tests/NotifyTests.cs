/*
 * Tests that load this assembly's own add-in classes through the host, send notification blocks
 * into Module1.MegaNotify, and check which add-ins' events fire and what answer the block carries
 * back. Every test subscribes handlers to an add-in's CMegaInterface and removes them in finally,
 * since the loaded add-ins stay in the shared manager for the later tests.
 */
using System.IO;
using Xunit;

namespace MegaDotNet.Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, which these tests need because they
    /// share the host and its add-in list.
    /// </summary>
    [Collection("host")]
    public class NotifyTests
    {
        // The manager keys add-ins by file name, so each test add-in is loaded under its own
        // spelling of this assembly's path.
        static CLoadedDll Load(string ns, string slashes)
        {
            string loc = typeof(NotifyTests).Assembly.Location;
            string path = Path.GetDirectoryName(loc) + slashes + Path.GetFileName(loc);
            // The command gives the host the file path and then the namespace whose MegaInvoke
            // class is created, so "//" with NotifyAddIn1 always reaches the same entry.
            HostOutput.MegaMain("Load " + path + " MegaDotNet.Tests." + ns);
            return CLoadedDllManager.sm_DllManager.Find(path);
        }

        // An exception inside the entry would show a message box: it fails the test instead.
        static unsafe _nfypara Notify(int code, _nfypara para)
        {
            // The block points at this method's own copy of the block, so whatever the entry
            // writes into it is returned to the caller.
            _nfypara* block = &para;
            Assert.Null(HostOutput.MessageOf(() => Module1.MegaNotify(code, block)));
            return para;
        }

        [Fact]
        public void NotificationReachesTheAddInAndItsAnswerComesBack()
        {
            CMegaInterface mega = Load("NotifyAddIn1", "//").m_iMega;
            var line = new CMegaLine(0, 0, 3, 4);
            Assert.True(line.CreateEntity());
            int saved = 0;
            CCopyEntPara got = null;
            NF_Save onSave = () => saved++;
            NF_CopyEnt onCopy = p => { got = p; p.bCopyAllowed = false; };
            mega.Event_NF_Save += onSave;
            mega.Event_NF_CopyEnt += onCopy;
            try
            {
                // A default block is enough here: the handler ignores its contents.
                Notify(Module1.NFY_SAVE, default);
                // An answer of 1 before the call shows that the handler's refusal is what sets it
                // to 0.
                var para = new _nfypara { id = line.id, subReason = 2, answer = 1 };
                para.appl.id = 4;
                para.appl.L1 = 5;
                para = Notify(Module1.NFY_COPYENT, para);
                Assert.Equal(1, saved);
                // The handler receives the entity resolved from the block's id, not just the
                // number: the end point (3, 4) of the line is read back through it.
                Assert.Equal((line.id, 4.0), (got.ent.id, ((CMegaLine)got.ent).pntEnd.y));
                Assert.Equal((NotifySubReason.SNF_MovEnt, (ushort)4, 5u), (got.subReason, got.appl.id, got.appl.L1));
                Assert.Equal(0, para.answer);
            }
            finally
            {
                mega.Event_NF_Save -= onSave;
                mega.Event_NF_CopyEnt -= onCopy;
            }
        }

        [Fact]
        public void AskWholeMacReachesTheAddInOwningTheEntityOnly()
        {
            CLoadedDll one = Load("NotifyAddIn1", "//");
            var line = new CMegaLine(0, 0, 1, 0);
            var mac = new CMegaMacro("M");
            // Giving the macro add-in one's application id makes that add-in its owner.
            mac.appl.id = one.m_usApplID;
            Assert.True(line.CreateEntity() && mac.CreateEntity());
            string asked = "";
            NF_AskWholeMac onAsk = p => { asked += p.ent.id; p.iAnswer = TriAnswer.Yes; };
            one.m_iMega.Event_NF_AskWholeMac += onAsk;
            try
            {
                // The handler's Yes turns the starting answer 2 into 1.
                Assert.Equal(1, Notify(Module1.NFY_ASKWHOLEMAC, new _nfypara { id = mac.id, answer = 2 }).answer);
                // No add-in owns the line, so no handler runs and the answer keeps its starting
                // value of 2.
                Assert.Equal(2, Notify(Module1.NFY_ASKWHOLEMAC, new _nfypara { id = line.id, answer = 2 }).answer);
                Assert.Equal(mac.id.ToString(), asked);
            }
            finally
            {
                one.m_iMega.Event_NF_AskWholeMac -= onAsk;
                line.Delete();
                mac.Delete();
            }
        }

        [Fact]
        public unsafe void ApplicationIdOtherThanZeroReachesOnlyThatAddIn()
        {
            CLoadedDll one = Load("NotifyAddIn1", "//"), two = Load("NotifyAddIn2", "///");
            Assert.NotEqual(one.m_usApplID, two.m_usApplID);
            string got = "";
            NF_SelEnt onOne = p => got += "1", onTwo = p => got += $"2:{p.subReason}:{p.ptr[1].id}:{p.ptr[1].appl.L2}";
            one.m_iMega.Event_NF_SelEnt += onOne;
            two.m_iMega.Event_NF_SelEnt += onTwo;
            try
            {
                // The selection is handed over as a pointer to two entries, and count tells the
                // add-in how many to read.
                _ownfy* sel = stackalloc _ownfy[2];
                sel[0] = new _ownfy { id = 3 };
                sel[1] = new _ownfy { id = 8 };
                sel[1].appl.L2 = 9;
                Notify(Module1.NFY_SELENT, new _nfypara { applId = two.m_usApplID, subReason = 2, count = 2, ptr = sel });
                // Only add-in two wrote, and it read the second entry's id and appl.L2, which
                // shows that the whole array reached it.
                Assert.Equal("2:SNF_MovEnt:8:9", got);
                got = "";
                // An application id of 0 sends the notification to every add-in, and the order is
                // not checked, hence Contains.
                Notify(Module1.NFY_SELENT, new _nfypara { count = 2, ptr = sel });
                Assert.Contains("1", got);
                Assert.Contains("2", got);
            }
            finally
            {
                one.m_iMega.Event_NF_SelEnt -= onOne;
                two.m_iMega.Event_NF_SelEnt -= onTwo;
            }
        }

        [Fact]
        public void AddInWithoutInterfaceIsSkipped()
        {
            CLoadedDll none = Load("NotifyAddIn3", "////"), one = Load("NotifyAddIn1", "//");
            // NotifyAddIn3 passes null up, so it never gets an interface or registers an
            // application id.
            Assert.Null(none.m_iMega);
            int exits = 0;
            NF_Exit onExit = () => exits++;
            one.m_iMega.Event_NF_Exit += onExit;
            try
            {
                // The exit notification must still reach add-in one once even though an add-in
                // without an interface is loaded.
                Notify(Module1.NFY_EXIT, default);
                Assert.Equal(1, exits);
            }
            finally
            {
                one.m_iMega.Event_NF_Exit -= onExit;
            }
        }
    }

    /// <summary>Test add-ins: each binds through its environment and registers its namespace.</summary>
    public class NotifyAddIn
    {
        readonly CMegaInterface mega;
        protected NotifyAddIn(object environment) { mega = environment == null ? null : new CMegaInterface(environment); }
        /// <summary>
        /// Registering under the class's namespace gives each test add-in its own application id,
        /// which the routing tests depend on.
        /// </summary>
        public void MegaMain(string file, string parameters) { mega?.MakeApplID(GetType().Namespace); }
    }
}

namespace MegaDotNet.Tests.NotifyAddIn1
{
    /// <summary>
    /// Identical to the other MegaInvoke classes; only the namespace differs, and Load uses it to
    /// pick the class.
    /// </summary>
    public class MegaInvoke : NotifyAddIn { public MegaInvoke(object environment) : base(environment) { } }
}

namespace MegaDotNet.Tests.NotifyAddIn2
{
    public class MegaInvoke : NotifyAddIn { public MegaInvoke(object environment) : base(environment) { } }
}

namespace MegaDotNet.Tests.NotifyAddIn3
{
    /// <summary>Builds no CMegaInterface.</summary>
    public class MegaInvoke : NotifyAddIn { public MegaInvoke(object environment) : base(null) { } }
}
