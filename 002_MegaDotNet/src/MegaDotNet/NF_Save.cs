/*
 * Parameterless void handler; it receives no file name or path.
 */
namespace MegaDotNet
{
    public delegate void NF_Save();
}
