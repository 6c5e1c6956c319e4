/*
 * Declares InventoryManager as a class with no members, state or behavior.
 */
namespace PrilaDex.HandelBusinessLayer.Services
{
    public class InventoryManager
    {
    }
}
