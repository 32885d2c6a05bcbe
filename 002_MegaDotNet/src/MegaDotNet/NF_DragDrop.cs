/*
 * Void handler receiving one CMegaEntity; it returns nothing.
 */
namespace MegaDotNet
{
    public delegate void NF_DragDrop(CMegaEntity ent);
}
