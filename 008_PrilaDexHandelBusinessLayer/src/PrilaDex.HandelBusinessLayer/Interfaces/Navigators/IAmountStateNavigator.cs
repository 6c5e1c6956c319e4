/*
 * Declares a lookup that returns the quantity reservation state element for a given inventory
 * state.
 */
using PrilaDex.HandelBusinessLayer.Entities;
using PrilaDex.HandelBusinessLayer.Entities.Inventories;

namespace PrilaDex.HandelBusinessLayer.Interfaces.Navigators
{
    public interface IAmountStateNavigator
    {
        InventoryStateElement GetAmountReservationState(InventoryState inventoryState);
    }
}
