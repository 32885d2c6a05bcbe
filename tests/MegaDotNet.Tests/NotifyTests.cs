using System.IO;
using Xunit;

namespace MegaDotNet.Tests
{
    [Collection("host")]
    public class NotifyTests
    {
        // The manager keys add-ins by file name, so each test add-in is loaded under its own
        // spelling of this assembly's path.
        static unsafe CLoadedDll Load(string ns, string dots)
        {
            string loc = typeof(NotifyTests).Assembly.Location;
            string path = Path.GetDirectoryName(loc) + dots + Path.GetFileName(loc);
            fixed (char* args = "Load " + path + " MegaDotNet.Tests." + ns)
                Module1.MegaMain(null, args);
            return CLoadedDllManager.sm_DllManager.Find(path);
        }

        static unsafe _nfypara Notify(int code, _nfypara para)
        {
            Module1.MegaNotify(code, &para);
            return para;
        }

        [Fact]
        public void NotificationReachesTheAddInAndItsAnswerComesBack()
        {
            CMegaInterface mega = Load("NotifyAddIn1", "/./").m_iMega;
            int saved = 0;
            CMfyNfyPara got = null;
            NF_Save onSave = () => saved++;
            NF_DelEnt onDel = p => { got = p; p.retval = true; };
            mega.Event_NF_Save += onSave;
            mega.Event_NF_DelEnt += onDel;
            try
            {
                Notify(Module1.NFY_SAVE, default);
                _nfypara para = Notify(Module1.NFY_DELENT, new _nfypara { id = 7, applicId = 4, applicL1 = 5 });
                Assert.Equal(1, saved);
                Assert.Equal((7u, (ushort)4, 5u), (got.id, got.appl.id, got.appl.L1));
                Assert.Equal(1, para.answer);
            }
            finally
            {
                mega.Event_NF_Save -= onSave;
                mega.Event_NF_DelEnt -= onDel;
            }
        }

        [Fact]
        public unsafe void ApplicationIdOtherThanZeroReachesOnlyThatAddIn()
        {
            CLoadedDll one = Load("NotifyAddIn1", "/./"), two = Load("NotifyAddIn2", "/././");
            Assert.NotEqual(one.m_usApplID, two.m_usApplID);
            string got = "";
            NF_SelEnt onOne = p => got += "1", onTwo = p => got += $"2:{p.subReason}:{p.ptr[1].id}:{p.ptr[1].appl.L2}";
            one.m_iMega.Event_NF_SelEnt += onOne;
            two.m_iMega.Event_NF_SelEnt += onTwo;
            try
            {
                _ownfy* sel = stackalloc _ownfy[2];
                sel[0] = new _ownfy { id = 3 };
                sel[1] = new _ownfy { id = 8, applicL2 = 9 };
                Notify(Module1.NFY_SELENT, new _nfypara { applId = two.m_usApplID, subReason = 2, count = 2, ptr = sel });
                Assert.Equal("2:SNF_MovEnt:8:9", got);
                got = "";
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
            CLoadedDll none = Load("NotifyAddIn3", "/./././"), one = Load("NotifyAddIn1", "/./");
            Assert.Null(none.m_iMega);
            int exits = 0;
            NF_Exit onExit = () => exits++;
            one.m_iMega.Event_NF_Exit += onExit;
            try
            {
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
        public void MegaMain(string file, string parameters) { mega?.MakeApplID(GetType().Namespace); }
    }
}

namespace MegaDotNet.Tests.NotifyAddIn1
{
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
