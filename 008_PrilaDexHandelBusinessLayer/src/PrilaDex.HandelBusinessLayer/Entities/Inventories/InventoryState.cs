namespace PrilaDex.HandelBusinessLayer.Entities.Inventories
{
    /// <summary>
    /// Stan magazynowy (encja <see cref="PrilaDex.Handel.BusinessLayer.Metadata.Entities.Inventory.InventoryState"/>).
    /// </summary>
    public class InventoryState : PrilaDex.Handel.BusinessLayer.Metadata.Entities.Inventory.InventoryState
    {
    }

    /// <summary>
    /// Element stanu magazynowego (encja <see cref="PrilaDex.Handel.BusinessLayer.Metadata.Entities.Inventory.InventoryStateElement"/>).
    /// </summary>
    public class InventoryStateElement : PrilaDex.Handel.BusinessLayer.Metadata.Entities.Inventory.InventoryStateElement
    {
    }
}
