/*
 * Reads contractors from the company's contractor table as ContractorDTO rows and adds new
 * contractors built from a CRM contact. Every read goes through GetContractorsQueryable. Its
 * projection is bound to the WorkingContext it is given, so each public reader opens its own
 * context and materializes the result before disposing it. CreateNewContractor opens a separate
 * context and saves at once. The preview method only records requests in OpenedPreviews, for the
 * host window to show.
 */
using System.Collections.Generic;
using System.Linq;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using PrilaDex.Common.Application;
using PrilaDex.Handel.ApplicationLayer.ViewModels;
using PrilaDex.HandelBusinessLayer.Enums;
using Contractor = PrilaDex.HandelBusinessLayer.Entities.Contractor;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    /// <summary>
    /// Kontrahenci modułu Handel (tabela kontrahentów firmy) widziani z CRM.
    /// </summary>
    public class ContractorService : IContractorService
    {
        /// <summary>
        /// Longest Shortcut written on create; a 55-character name keeps only its first 40
        /// characters as Shortcut, while Name keeps all 55.
        /// </summary>
        private const int MaxShortcutLength = 40;

        public IEnumerable<ContractorDTO> GetAllContractors()
        {
            using (var ctxt = new WorkingContext())
            {
                // ToList runs the query while the context is still open; returning the bare
                // queryable would leave it bound to a disposed context.
                return GetContractorsQueryable(ctxt).ToList();
            }
        }

        /// <summary>
        /// The caller owns the context and must enumerate the result before disposing it; further
        /// filters compose into the same query.
        /// </summary>
        public IQueryable<ContractorDTO> GetContractorsQueryable(WorkingContext workingContext)
        {
            // DefaultPriceType turns the first letter of SalesPriceType into a number: "C" has
            // IndexOf 2, plus one gives 3. An empty type gives null, and a letter outside A-D
            // gives 0. A PaymentFormId of 0 or less becomes null, and 7 becomes "7".
            return workingContext.DbContext.Set<Contractor>().AsQueryable().Select(x => new ContractorDTO
            {
                Id = x.Id,
                Name = x.Name,
                Shortcut = x.Shortcut,
                Active = x.Active,
                EvidenceNumber = x.NIP,
                DefaultPriceType = string.IsNullOrEmpty(x.SalesPriceType) ? (int?)null : "ABCD".IndexOf(x.SalesPriceType[0]) + 1,
                IsGrossPrice = ContractorPriceKind.Of(x) == PriceKind.Undefined ? (bool?)null : ContractorPriceKind.Of(x) == PriceKind.Gross,
                RegistryId = x.Registry,
                PaymentFormId = x.PaymentFormId > 0 ? x.PaymentFormId.ToString() : null,
                Street = x.Street,
                HouseNumber = x.HouseNumber,
                FlatNumber = x.FlatNumber,
                PostalCode = x.PostalCode,
                Town = x.City,
                Country = x.Country
            });
        }

        public ContractorDTO GetContractor(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                // SingleOrDefault returns null when no contractor has the id and throws if more
                // than one does.
                return GetContractorsQueryable(ctxt).SingleOrDefault(x => x.Id == id);
            }
        }

        public int GetIDFkById(int id)
        {
            using (var ctxt = new WorkingContext())
            {
                // Returns 0, the int default, when no contractor has the id.
                return ctxt.DbContext.Set<Contractor>().Where(x => x.Id == id).Select(x => x.IdFK).FirstOrDefault();
            }
        }

        public string GetContractorName(int id)
        {
            // Returns an empty string both for an unknown id and for a contractor whose name is
            // null.
            return GetContractor(id)?.Name ?? string.Empty;
        }

        public int CreateNewContractor(Contact contact)
        {
            using (var ctxt = new WorkingContext())
            {
                // contact.Contractor must not be null; the trimmed text becomes Name and is also
                // the source of Shortcut.
                var name = contact.Contractor.Trim();
                var address = contact.Address ?? new Address();
                var connections = contact.Connections ?? new List<Connection>();
                // Email and Phone each take the content of one matching connection. A connection
                // flagged IsDefault is preferred, because true sorts first in the descending
                // order. With no matching connection the field stays null. Phone accepts phone,
                // work phone and mobile types alike.
                var contractor = new Contractor
                {
                    Id = ctxt.DbContext.NextId<Contractor>(x => x.Id),
                    Shortcut = name.Length > MaxShortcutLength ? name.Substring(0, MaxShortcutLength) : name,
                    Name = name,
                    NIP = contact.Nip,
                    Street = address.Street,
                    HouseNumber = address.BuildingNumber,
                    FlatNumber = address.FlatNumber,
                    PostalCode = address.PostalCode,
                    City = address.Town,
                    Province = address.Province,
                    Country = address.Country,
                    WWW = contact.WwwAddress,
                    Email = connections.Where(x => x.ConnectionType == ConnectionType.Email).OrderByDescending(x => x.IsDefault).Select(x => x.Content).FirstOrDefault(),
                    Phone = connections.Where(x => x.ConnectionType == ConnectionType.Phone || x.ConnectionType == ConnectionType.WorkPhone || x.ConnectionType == ConnectionType.Mobile).OrderByDescending(x => x.IsDefault).Select(x => x.Content).FirstOrDefault(),
                    Active = true
                };
                ctxt.DbContext.Set<Contractor>().Add(contractor);
                ctxt.DbContext.SaveChanges();
                // Id was set from NextId before Add, so the value returned is the one stored by
                // SaveChanges.
                return contractor.Id;
            }
        }

        /// <summary>
        /// Podgląd kontrahenta otwiera karta kontrahenta modułu Handel (okno hosta); tu zapisuje się, który kontrahent i w jakim trybie.
        /// </summary>
        public List<KeyValuePair<int?, bool>> OpenedPreviews { get; } = new List<KeyValuePair<int?, bool>>();

        public void ShowContarctorPreview(int? contractorId, bool canEdit)
        {
            // Only appends; repeated calls for the same contractor add repeated entries.
            OpenedPreviews.Add(new KeyValuePair<int?, bool>(contractorId, canEdit));
        }
    }
}
