/*
 * Tests Module1 helpers that need no drawing: splitting a load command line, converting colours to
 * and from the native form, and bringing angles into range.
 */
using System;
using System.Drawing;
using Xunit;

namespace MegaDotNet.Tests
{
    public class Module1Tests
    {
        static unsafe bool Split(string args, out string cmd, out string dll, out string ns, out string rest)
        {
            // cmd starts as "none" so that a line without a command word leaves it visibly
            // unchanged.
            cmd = "none"; dll = ns = rest = null;
            fixed (char* p = args)
                return Module1.GetDllNameAndNameSpace(p, ref cmd, ref dll, ref ns, ref rest);
        }

        [Fact]
        public void CommandLineGivesDllNamespaceAndParameters()
        {
            // The quoted path keeps its space and loses its quotes, while the rest keeps its own
            // quotes and drops the extra space after Ns.
            Assert.True(Split("Load \"/a b/x.dll\" Ns  10 \"q r\"", out string cmd, out string dll, out string ns, out string rest));
            Assert.Equal(("Load", "/a b/x.dll", "Ns", "10 \"q r\""), (cmd, dll, ns, rest));
            Assert.True(Split("call x.dll Ns", out cmd, out dll, out ns, out rest));
            Assert.Equal(("call", "x.dll", "Ns", ""), (cmd, dll, ns, rest));
            // With no command word, cmd stays "none" and the first word is the DLL.
            Assert.True(Split("x.dll Ns 1", out cmd, out dll, out ns, out rest));
            Assert.Equal(("none", "x.dll", "Ns", "1"), (cmd, dll, ns, rest));
            // A DLL with no namespace fails.
            Assert.False(Split("Load x.dll", out cmd, out dll, out ns, out rest));
            Assert.False(Split("x.dll", out cmd, out dll, out ns, out rest));
        }

        [Fact]
        public void ColoursRoundTripAndTransparentMarker()
        {
            // R goes to the low byte: R 0x12, G 0x34 and B 0x56 give 0x00563412.
            Assert.Equal(0x00563412u, Module1.ColorToNative(Color.FromArgb(255, 0x12, 0x34, 0x56)));
            Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56), Module1.NativeToColor(0x00563412u));
            // Fully transparent becomes 0xF0000000, and a native value with F0 in its top byte,
            // such as 0xF0123456, reads back as transparent black.
            Assert.Equal(0xF0000000u, Module1.ColorToNative(Color.FromArgb(0, 0, 0, 0)));
            Assert.Equal(Color.FromArgb(0, 0, 0, 0), Module1.NativeToColor(0xF0123456u));
            // partly transparent comes back opaque
            Assert.Equal(Color.FromArgb(1, 2, 3), Module1.NativeToColor(Module1.ColorToNative(Color.FromArgb(128, 1, 2, 3))));
        }

        [Fact]
        public void AnglesAreBroughtIntoHalfTurnRange()
        {
            // Results fall in (-π, π]: 7 loses one turn to about 0.717, 3π/2 becomes -π/2, π stays
            // π, and -5π + 0.5 gains two turns to -π + 0.5.
            Assert.Equal(7.0 - 2 * Math.PI, Module1.NormalizeAngle(7.0), 12);
            Assert.Equal(-Math.PI / 2, Module1.NormalizeAngle(3 * Math.PI / 2), 12);
            Assert.Equal(Math.PI, Module1.NormalizeAngle(Math.PI));
            Assert.Equal(-Math.PI + 0.5, Module1.NormalizeAngle(-5 * Math.PI + 0.5), 12);
        }
    }
}
