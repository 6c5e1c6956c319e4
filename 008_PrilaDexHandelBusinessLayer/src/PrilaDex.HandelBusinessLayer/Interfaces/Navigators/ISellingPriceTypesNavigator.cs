/*
 * Declares lookup of selling price types by id or all; ProductFabric uses GetAll.
 */
using PrilaDex.HandelBusinessLayer.Entities.Prices;
using System.Collections.Generic;

namespace PrilaDex.HandelBusinessLayer.Interfaces.Navigators
{
    public interface ISellingPriceTypesNavigator
    {
        SellingPriceType GetById(int id);

        List<SellingPriceType> GetAll();
    }
}
