/*
 * ushort choice between ForLayer 0, which is the default, and ForGroup 1.
 */
namespace MegaDotNet
{
    public enum LayerOrGroup : ushort
    {
        ForLayer = 0,
        ForGroup = 1,
    }
}
