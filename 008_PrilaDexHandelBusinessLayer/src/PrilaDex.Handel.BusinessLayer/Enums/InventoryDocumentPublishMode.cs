/*
 * Publishing modes stored as short, numbered in reverse: Automatic 0, Manual 2.
 */
namespace PrilaDex.Handel.BusinessLayer.Enums
{
    public enum InventoryDocumentPublishMode : short
    {
        Manual = 2,
        Semiautomatic = 1,
        Automatic = 0
    }
}
