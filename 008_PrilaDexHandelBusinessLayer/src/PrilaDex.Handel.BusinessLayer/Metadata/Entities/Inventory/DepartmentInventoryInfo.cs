/*
 * Plain data holder pairing a department's id, shortcut, name and integer flag with one
 * inventory's code, name, address parts and NIP, all as settable properties.
 */
namespace PrilaDex.Handel.BusinessLayer.Metadata.Entities.Inventory
{
    public class DepartmentInventoryInfo
    {
        public int Id { get; set; }
        public int DepartmentId { get; set; }
        public string Shortcut { get; set; }
        public string Name { get; set; }
        public int Flag { get; set; }

        //Inventory
        public string InventoryCode { get; set; }
        public string InventoryName { get; set; }
        public string InventoryCity { get; set; }
        public string InventoryStreet { get; set; }
        public string InventoryHouseNumber { get; set; }
        public string InventoryApartmentNumber { get; set; }
        public string InventoryPostalCode { get; set; }
        public string InventoryNip { get; set; }
    }
}
