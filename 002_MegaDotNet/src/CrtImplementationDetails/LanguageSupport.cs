using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#pragma warning disable 0169


namespace CrtImplementationDetails
{
    /// <summary>
    /// Opaque 8-byte native layout in namespace CrtImplementationDetails. The long field fills the declared Size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    internal struct LanguageSupport
    {
        private long avs;
    }
}
