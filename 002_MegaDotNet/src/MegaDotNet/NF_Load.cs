/*
 * Parameterless void handler; a method that fits one no-argument NF_ delegate fits them all.
 */
namespace MegaDotNet
{
    public delegate void NF_Load();
}
