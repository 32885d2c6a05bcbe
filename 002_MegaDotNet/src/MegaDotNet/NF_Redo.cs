/*
 * Parameterless void handler with the same shape as NF_Undo.
 */
namespace MegaDotNet
{
    public delegate void NF_Redo();
}
