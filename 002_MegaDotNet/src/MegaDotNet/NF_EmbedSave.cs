/*
 * Void handler receiving one CMegaEmbeddedFile and returning nothing.
 */
namespace MegaDotNet
{
    public delegate void NF_EmbedSave(CMegaEmbeddedFile ent);
}
