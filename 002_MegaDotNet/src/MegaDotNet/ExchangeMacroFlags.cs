/*
 * uint bit flags EMF_RestoreRelation 1 and EMF_KeepOldDbInfo 2; together they give 3.
 */
using System;

namespace MegaDotNet
{
    [Flags]
    public enum ExchangeMacroFlags : uint
    {
        EMF_RestoreRelation = 1,
        EMF_KeepOldDbInfo = 2,
    }
}
