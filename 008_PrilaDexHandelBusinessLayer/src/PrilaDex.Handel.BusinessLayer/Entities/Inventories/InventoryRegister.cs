/*
 * Holds an inventory register's id, code, name and type, plus a short Flag word whose 128 bit also
 * serves as the active state.
 */
namespace PrilaDex.Handel.BusinessLayer.Entities.Inventories
{
    public class InventoryRegister
    {
        private const short ActiveFlag = 128;

        public int Id { get; set; }

        public short Flag { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Reads and writes only bit 128 of Flag and keeps the other bits: Flag 3 set active
        /// becomes 131, and cleared returns to 3.
        /// </summary>
        public bool IsActive
        {
            get { return (this.Flag & ActiveFlag) == ActiveFlag; }
            set
            {
                if (value)
                {
                    this.Flag |= ActiveFlag;
                }
                else
                {
                    this.Flag &= ~ActiveFlag;
                }
            }
        }

        public int Type { get; set; }
    }
}
