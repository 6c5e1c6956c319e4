/*
 * Plain record linking a department to an inventory id, with a short type code.
 */
namespace PrilaDex.Handel.BusinessLayer.Metadata.Entities.Inventory
{
    public class DepartmentInventoryPermission
    {
        public int Id { get; set; }
        public int DepartmentId { get; set; }
        public short Type { get; set; }
        public int InventoryId { get; set; }
    }
}
