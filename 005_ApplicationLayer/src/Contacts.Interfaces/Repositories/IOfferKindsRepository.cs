/*
 * Declares offer kind storage: adding a kind and getting an int back, updating a kind, reading one
 * by identifier and listing all.
 */
using System.Collections.Generic;
using Contacts.BusinessLayer.Model;

namespace Contacts.Interfaces.Repositories
{
    /// <summary>
    /// Rodzaje ofert.
    /// </summary>
    public partial interface IOfferKindsRepository
    {
        int AddNewKind(OfferKind kind);

        void UpdateKind(OfferKind kind);

        OfferKind GetById(int id);

        List<OfferKind> GetAll();
    }
}
