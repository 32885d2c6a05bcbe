/*
 * Parameterless void handler with the same shape as NF_Redo.
 */
namespace MegaDotNet
{
    public delegate void NF_Undo();
}
