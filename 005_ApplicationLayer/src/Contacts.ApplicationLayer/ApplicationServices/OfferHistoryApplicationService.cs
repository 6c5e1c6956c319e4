/*
 * Builds a readable change history for one offer. Audit rows for the offer itself, its articles
 * and its attachments are fetched from the repository, and each row's XML column diff is parsed
 * into field changes. Rows saved at the same instant by the same user are merged into one entry,
 * and raw identifier values are replaced by display text. GetOfferChangeSets runs
 * PrepareChangeSets, then PrepareChangeSetsPerSingleSave, then MapChanges with MapFieldChanges,
 * and finally ChangeIdWithValues on every field. Contractors, VAT rates and units of measurement
 * are loaded once in the constructor and kept in private lists, while contacts, user logins, offer
 * statuses and department codes are fetched through injected services for each matching field.
 */
using Contacts.BusinessLayer.Common;
using Contacts.BusinessLayer.DTOs;
using Contacts.BusinessLayer.Model;
using Contacts.Interfaces.ApplicationServices;
using Contacts.Interfaces.Consts;
using Contacts.Interfaces.Repositories;
using DevExpress.Mvvm.Native;
using PrilaDex.Common.Application;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Contacts.ApplicationLayer.ApplicationServices
{
    public class OfferHistoryApplicationService : IOfferHistoryApplicationService
    {
        private readonly IOfferHistoryRepository _offerHistoryRepository;
        private readonly IContactsApplicationService _contactsApplicationService;

        private readonly IUsersService _usersService;

        private readonly IOfferStatusService _offerStatusService;

        /// <summary>
        /// Used only to turn department ids into department codes for display.
        /// </summary>
        private readonly IDepartmentService _depertmentService;

        /// <summary>
        /// contractorService and offerArticleService are used only during construction to fill the
        /// lookup lists and are not kept, so those lists reflect the data at the moment this
        /// service is created.
        /// </summary>
        public OfferHistoryApplicationService(IOfferHistoryRepository offerHistoryRepository, IContractorService contractorService,
            IContactsApplicationService contactsApplicationService, IOfferArticleService offerArticleService, IUsersService usersService, IOfferStatusService offerStatusService
            , IDepartmentService depertmentService)
        {
            _offerHistoryRepository = offerHistoryRepository;
            _contactsApplicationService = contactsApplicationService;
            _usersService = usersService;
            _offerStatusService = offerStatusService;
            _depertmentService = depertmentService;
            InitializeDictionaries(contractorService, offerArticleService);
        }

        /// <summary>
        /// Must run before any history is requested, because GetContractorName and the VAT rate
        /// branch read these lists without null checks.
        /// </summary>
        private void InitializeDictionaries(IContractorService contractorService, IOfferArticleService offerArticleService)
        {
            // The contractor query needs a working context, which is disposed as soon as ToList
            // has materialised the rows.
            using (var wc = new WorkingContext())
            {
                // Only Id, Name and Shortcut are copied into the private Contractor type, so the
                // cached list does not hold the full contractor entities.
                ContractorDtos = contractorService.GetContractorsQueryable(wc).Select(c => new Contractor { Id = c.Id, Name = c.Name, Shortcut = c.Shortcut }).ToList();
            }

            VatRateList = offerArticleService.GetVatRatesList();
            UnitOfMeasurements = offerArticleService.GetUnitsOfMeasurmentForNonCatalogArticle();
        }

        /// <summary>
        /// Contractors cached at construction; ids of contractors created later resolve to an empty
        /// string in GetContractorName.
        /// </summary>
        private List<Contractor> ContractorDtos { get; set; }

        /// <summary>
        /// VAT rates cached at construction and searched by id in the VatRateId branch of
        /// ChangeIdWithValues.
        /// </summary>
        private List<VatRateDTO> VatRateList { get; set; }

        private List<UnitOfMeasurement> UnitOfMeasurements { get; set; }

        /// <summary>
        /// Returns one ChangeSetDTO per save (same audit date and user), each holding the flattened
        /// field changes from every offer, article and attachment row of that save, with
        /// identifiers already turned into readable values.
        /// </summary>
        public IEnumerable<ChangeSetDTO> GetOfferChangeSets(int offerId)
        {
            // Id 0 is treated as an offer that has not been saved yet, so there is no history and
            // the repository is not called.
            if (offerId == 0)
            {
                return new List<ChangeSetDTO>();
            }

            OfferHistoryDTO result = _offerHistoryRepository.GetOfferChangeSets(offerId);

            var changeSets = new List<ChangeSet>();
            // Produces one ChangeSet per audit row, in the order offer rows, article rows,
            // attachment rows.
            changeSets = PrepareChangeSets(result, changeSets);
            var changeSetsPerSingleSaveCollection = new List<ChangeSetsAtSameTimeAndUser>();
            // Merges ChangeSets whose AuditDate and AuditUserName are equal, so one save touching
            // the offer and two articles becomes a single entry.
            changeSetsPerSingleSaveCollection = PrepareChangeSetsPerSingleSave(changeSets, changeSetsPerSingleSaveCollection);
            // ToList is required: MapChanges is a lazy Select, and without materialising it the
            // values rewritten below would be lost, because enumerating the result again would
            // build fresh DTOs.
            var mapped = MapChanges(changeSetsPerSingleSaveCollection).ToList();
            foreach (var elementMapped in mapped)
            {
                foreach (var field in elementMapped.Changes)
                {
                    // Rewrites NewValue and OldValue in place on the DTO held in the mapped list.
                    ChangeIdWithValues(field);
                }
            }
            return mapped;
        }

        /// <summary>
        /// Replaces stored raw values (ids and 0/1 flags) with display text according to the field.
        /// Branches are tested in order with a substring match on the translated field name, and
        /// the first match returns, so a name containing the text of an earlier key is handled by
        /// that earlier branch. A non-numeric value in a numeric branch makes int.Parse throw.
        /// </summary>
        private void ChangeIdWithValues(FieldChangeDTO fieldChangeDto)
        {
            var fieldName = fieldChangeDto.FieldName;
            // FieldName was already translated by TranslateColumnName, so the key is translated
            // the same way before comparing.
            if (fieldName.Contains(Resourses.ResourceManager.GetString("ContractorId")))
            {
                // Blank values become 0, which the checks below treat as "no contractor" and leave
                // unchanged.
                var newValueId = !string.IsNullOrWhiteSpace(fieldChangeDto.NewValue) ? int.Parse(fieldChangeDto.NewValue) : 0;

                var oldValueId = !string.IsNullOrWhiteSpace(fieldChangeDto.OldValue) ? int.Parse(fieldChangeDto.OldValue) : 0;
                // Only positive ids are resolved. For example, old "0" and new "17" gives an
                // unchanged old value "0" and a new value equal to the name of contractor 17, or
                // empty if it is not cached.
                if (newValueId > 0)
                {
                    fieldChangeDto.NewValue = this.GetContractorName(newValueId);
                }

                if (oldValueId > 0)
                {
                    fieldChangeDto.OldValue = this.GetContractorName(oldValueId);
                }

                return;
            }

            // Flag field: any positive number becomes "Brutto" and zero or negative becomes
            // "Netto"; blank values stay blank.
            if (fieldName.Contains(Resourses.ResourceManager.GetString("IsGrossPrice")))
            {
                if (!string.IsNullOrWhiteSpace(fieldChangeDto.NewValue))
                {
                    fieldChangeDto.NewValue = int.Parse(fieldChangeDto.NewValue) > 0 ? "Brutto" : "Netto";
                }

                if (!string.IsNullOrWhiteSpace(fieldChangeDto.OldValue))
                {
                    fieldChangeDto.OldValue = int.Parse(fieldChangeDto.OldValue) > 0 ? "Brutto" : "Netto";
                }

                return;
            }

            // Contacts are not cached, so each positive id costs one GetById call through the
            // contacts service.
            if (fieldName.Contains(Resourses.ResourceManager.GetString("ContactId")))
            {
                var newValueId = !string.IsNullOrWhiteSpace(fieldChangeDto.NewValue)
                    ? int.Parse(fieldChangeDto.NewValue)
                    : 0;

                var oldValueId = !string.IsNullOrWhiteSpace(fieldChangeDto.OldValue) ? int.Parse(fieldChangeDto.OldValue) : 0;
                if (newValueId > 0)
                {
                    var contact = _contactsApplicationService.GetById(newValueId);
                    fieldChangeDto.NewValue = contact.GetFullContactName();
                }

                if (oldValueId > 0)
                {
                    var contact = _contactsApplicationService.GetById(oldValueId);
                    fieldChangeDto.OldValue = contact.GetFullContactName();
                }

                return;
            }

            // Flag field shown as "Tak" for a positive value and "Nie" otherwise.
            if (fieldName.Contains(Resourses.ResourceManager.GetString("DeliveryDetailsSameAsContractorData")))
            {
                if (!string.IsNullOrWhiteSpace(fieldChangeDto.NewValue))
                {
                    fieldChangeDto.NewValue = int.Parse(fieldChangeDto.NewValue) > 0 ? "Tak" : "Nie";
                }

                if (!string.IsNullOrWhiteSpace(fieldChangeDto.OldValue))
                {
                    fieldChangeDto.OldValue = int.Parse(fieldChangeDto.OldValue) > 0 ? "Tak" : "Nie";
                }

                return;
            }

            // Positive ids are looked up in the cached VAT rate list.
            if (fieldName.Contains(Resourses.ResourceManager.GetString("VatRateId")))
            {

                if (!string.IsNullOrWhiteSpace(fieldChangeDto.NewValue) && int.Parse(fieldChangeDto.NewValue) > 0)
                {
                    var id = int.Parse(fieldChangeDto.NewValue);
                    // An id missing from the cached list yields null from FirstOrDefault, so the
                    // displayed value becomes null.
                    fieldChangeDto.NewValue = VatRateList.Where(x => x.Id == id).Select(x => x.Name)
                        .FirstOrDefault();
                }
                if (!string.IsNullOrWhiteSpace(fieldChangeDto.OldValue) && int.Parse(fieldChangeDto.OldValue) > 0)
                {
                    var id = int.Parse(fieldChangeDto.OldValue);
                    fieldChangeDto.OldValue = VatRateList.Where(x => x.Id == id).Select(x => x.Name)
                        .FirstOrDefault();
                }

                return;
            }

            // Same "Tak"/"Nie" display as the delivery-details flag.
            if (fieldName.Contains(Resourses.ResourceManager.GetString("IsFromCatalog")))
            {
                if (!string.IsNullOrWhiteSpace(fieldChangeDto.NewValue))
                {
                    fieldChangeDto.NewValue = int.Parse(fieldChangeDto.NewValue) > 0 ? "Tak" : "Nie";
                }

                if (!string.IsNullOrWhiteSpace(fieldChangeDto.OldValue))
                {
                    fieldChangeDto.OldValue = int.Parse(fieldChangeDto.OldValue) > 0 ? "Tak" : "Nie";
                }

                return;
            }

            // Matching this branch ends the method, so the stored value is kept as it is and no
            // later branch is tried.
            if (fieldName.Contains(Resourses.ResourceManager.GetString("UnitOfMeasurement")))
            {
                if (!string.IsNullOrWhiteSpace(fieldChangeDto.NewValue))
                {
                    fieldChangeDto.NewValue = fieldChangeDto.NewValue;
                }

                if (!string.IsNullOrWhiteSpace(fieldChangeDto.OldValue))
                {
                    fieldChangeDto.OldValue = fieldChangeDto.OldValue;
                }

                return;
            }

            // Positive ids are replaced by the user's login from the users service.
            if (fieldName.Contains(Resourses.ResourceManager.GetString("UserId")))
            {

                if (!string.IsNullOrWhiteSpace(fieldChangeDto.NewValue) && int.Parse(fieldChangeDto.NewValue) > 0)
                {
                    var id = int.Parse(fieldChangeDto.NewValue);
                    fieldChangeDto.NewValue = _usersService.GetUserLoginById(id);
                }
                if (!string.IsNullOrWhiteSpace(fieldChangeDto.OldValue) && int.Parse(fieldChangeDto.OldValue) > 0)
                {
                    var id = int.Parse(fieldChangeDto.OldValue);
                    fieldChangeDto.OldValue = _usersService.GetUserLoginById(id);
                }

                return;
            }

            // Positive ids are replaced by the Name of the status returned by the offer status
            // service.
            if (fieldName.Contains(Resourses.ResourceManager.GetString("OfferStatusId")))
            {

                if (!string.IsNullOrWhiteSpace(fieldChangeDto.NewValue) && int.Parse(fieldChangeDto.NewValue) > 0)
                {
                    var id = int.Parse(fieldChangeDto.NewValue);
                    fieldChangeDto.NewValue =_offerStatusService.GetOfferStatusById(id).Name;
                }
                if (!string.IsNullOrWhiteSpace(fieldChangeDto.OldValue) && int.Parse(fieldChangeDto.OldValue) > 0)
                {
                    var id = int.Parse(fieldChangeDto.OldValue);
                    fieldChangeDto.OldValue = _offerStatusService.GetOfferStatusById(id).Name;
                }

                return;
            }

            // Positive ids are replaced by the department code from the department service.
            if (fieldName.Contains(Resourses.ResourceManager.GetString("DeprtmentId")))
            {

                if (!string.IsNullOrWhiteSpace(fieldChangeDto.NewValue) && int.Parse(fieldChangeDto.NewValue) > 0)
                {
                    var id = int.Parse(fieldChangeDto.NewValue);
                    fieldChangeDto.NewValue = _depertmentService.GetDepartmentCode(id);
                }
                if (!string.IsNullOrWhiteSpace(fieldChangeDto.OldValue) && int.Parse(fieldChangeDto.OldValue) > 0)
                {
                    var id = int.Parse(fieldChangeDto.OldValue);
                    fieldChangeDto.OldValue = _depertmentService.GetDepartmentCode(id);
                }

                return;
            }
        }

        /// <summary>
        /// Looks up the name in the cached contractor list and returns an empty string when the id
        /// is not found or the name is empty.
        /// </summary>
        private string GetContractorName(int id)
        {
            var result = ContractorDtos.Where(x => x.Id == id).Select(x => x.Name)
                .FirstOrDefault();

            return !string.IsNullOrEmpty(result) ? result : string.Empty;
        }

        /// <summary>
        /// Lazy projection: each group keeps its audit date and user and gets its field changes
        /// flattened by MapFieldChanges.
        /// </summary>
        private IEnumerable<ChangeSetDTO> MapChanges(List<ChangeSetsAtSameTimeAndUser> changes)
        {
            return changes.Select(x => new ChangeSetDTO
            {
                AuditUserName = x.AuditUserName,
                AuditDate = x.AuditDate,
                Changes = MapFieldChanges(x.ChangeSets)
            });
        }

        /// <summary>
        /// Flattens the ChangeSets of one save into a single list. Each ChangeSet contributes only
        /// its first non-empty list, checked in the order offer, articles, attachments.
        /// </summary>
        private List<FieldChangeDTO> MapFieldChanges(List<ChangeSet> changeSets)
        {
            var list = new List<FieldChangeDTO>();
            foreach (var item in changeSets)
            {
                if (item.OfferFieldChanges.Any())
                {
                    // Group is the source row id, a colon, the translated change type and a noun
                    // for the kind of record. For example, GroupId 42 with translated type "X"
                    // gives "42:X ofertę"; a change type with no resource entry gives "42:
                    // ofertę", because concatenating null adds nothing.
                    list.AddRange(item.OfferFieldChanges.Select(x => new FieldChangeDTO()
                    {
                        NewValue = x.NewValue,
                        OldValue = x.OldValue,
                        FieldName = x.FieldName,
                        Group = x.GroupId + ":" + Resourses.ResourceManager.GetString(item.ChangeType) + " ofertę"
                    }));
                    continue;
                }

                // Reached only when the set has no offer field changes; the group text ends in "
                // artykuł".
                if (item.ArticlesFieldChanges.Any())
                {
                    list.AddRange(item.ArticlesFieldChanges.Select(x => new FieldChangeDTO()
                    {
                        NewValue = x.NewValue,
                        OldValue = x.OldValue,
                        FieldName = x.FieldName,
                        Group = x.GroupId + ":" + Resourses.ResourceManager.GetString(item.ChangeType) + " artykuł"
                    }));
                    continue;
                }

                // Attachment changes come last and get the suffix " plik".
                if (item.AttachmentsFieldChanges.Any())
                {
                    list.AddRange(item.AttachmentsFieldChanges.Select(x => new FieldChangeDTO()
                    {
                        NewValue = x.NewValue,
                        OldValue = x.OldValue,
                        FieldName = x.FieldName,
                        Group = x.GroupId + ":" + Resourses.ResourceManager.GetString(item.ChangeType) + " plik"
                    }));
                }
            }

            return list;
        }

        /// <summary>
        /// Groups by an anonymous key of AuditDate and AuditUserName, which compares by value, so
        /// rows match only when both the timestamp and the user are exactly equal. Groups keep the
        /// order in which each key first appears, and the results are appended to the passed-in
        /// list, which is then returned.
        /// </summary>
        private List<ChangeSetsAtSameTimeAndUser> PrepareChangeSetsPerSingleSave(List<ChangeSet> changeSets, List<ChangeSetsAtSameTimeAndUser> changeSetsPerSingleSaveCollection)
        {
            changeSets.GroupBy(cs => new { cs.AuditDate, cs.AuditUserName }).Select(cs => new
            {
                cs.Key,
                changesSets = cs.ToList()
            }).ForEach(cs =>
            {
                // The group's ChangeSets keep their original order, so offer rows stay ahead of
                // article and attachment rows within one save.
                var item = new ChangeSetsAtSameTimeAndUser { AuditDate = cs.Key.AuditDate, AuditUserName = cs.Key.AuditUserName };
                item.ChangeSets.AddRange(cs.changesSets);
                changeSetsPerSingleSaveCollection.Add(item);
            });

            return changeSetsPerSingleSaveCollection;
        }

        /// <summary>
        /// Turns every audit row of the three history collections into a ChangeSet and appends it
        /// to the passed-in list.
        /// </summary>
        private List<ChangeSet> PrepareChangeSets(OfferHistoryDTO result, List<ChangeSet> changeSets)
        {
            result.OfferHistories.ForEach(oah =>
            {
                // AdditionalInfo serves as the change type and is later used as a resource key in
                // MapFieldChanges to produce the group label.
                string changeType = oah.AdditionalInfo;
                // OrignalRowId is passed as the group id, so all field changes from the same
                // offer, article or attachment row share one group prefix.
                var changeSet = new ChangeSet
                {
                    AuditUserName = oah.AuditUserName,
                    AuditDate = oah.AuditDate,
                    ChangeType = changeType,
                    OfferFieldChanges = PrepareFieldChanges(oah.ColumnsChanges, oah.OrignalRowId)
                };
                changeSets.Add(changeSet);
            });

            // Article rows fill ArticlesFieldChanges, which MapFieldChanges labels with "
            // artykuł".
            result.OfferArticleHistories.ForEach(oah => {
                string changeType = oah.AdditionalInfo;
                var changeSet = new ChangeSet
                {
                    AuditUserName = oah.AuditUserName,
                    AuditDate = oah.AuditDate,
                    ChangeType = changeType,
                    ArticlesFieldChanges = PrepareFieldChanges(oah.ColumnsChanges, oah.OrignalRowId)
                };
                changeSets.Add(changeSet);
            });

            // Attachment rows fill AttachmentsFieldChanges, labelled " plik".
            result.OfferAttachmentHistories.ForEach(oah => {
                string changeType = oah.AdditionalInfo;
                var changeSet = new ChangeSet
                {
                    AuditUserName = oah.AuditUserName,
                    AuditDate = oah.AuditDate,
                    ChangeType = changeType,
                    AttachmentsFieldChanges = PrepareFieldChanges(oah.ColumnsChanges, oah.OrignalRowId)
                };
                changeSets.Add(changeSet);
            });
            return changeSets;
        }

        /// <summary>
        /// Parses the XML diff stored with an audit row into FieldChange items and keeps only real
        /// changes. A null string makes StringReader throw, and XML that does not match
        /// FieldChangeList makes XmlSerializer throw an InvalidOperationException.
        /// </summary>
        public List<FieldChange> PrepareFieldChanges(string columnsChanges, int groupId)
        {
            var result = new List<FieldChange>();
            // DTD processing is prohibited and no resolver is set, so the XML cannot pull in
            // external entities or documents while it is parsed.
            using (TextReader stringReader = new StringReader(columnsChanges))
            using (var xmlReader = XmlReader.Create(stringReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                var xs = new XmlSerializer(typeof(FieldChangeList));
                var itemsToParse = (FieldChangeList)xs.Deserialize(xmlReader);
                foreach (var item in itemsToParse.Items)
                {
                    // Stamps every item with the audit row id so MapFieldChanges can build its
                    // group label.
                    item.GroupId = groupId;
                    // Names are translated before filtering, so the names ChangeIdWithValues later
                    // sees are already in display form.
                    item.FieldName = TranslateColumnName(item.FieldName);
                    // Items where both values are null or empty are dropped. For example, old null
                    // with new "" is dropped even though the two strings are not equal.
                    if (!string.IsNullOrEmpty(item.NewValue) || !string.IsNullOrEmpty(item.OldValue))
                    {
                        // Unchanged values are dropped: old "5" with new "5" is skipped, while old
                        // "3" with new "4" is kept.
                        if (item.NewValue != item.OldValue)
                        {
                            result.Add(item);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the resource text for the column name, or the raw column name when the resources
        /// have no entry for it.
        /// </summary>
        private string TranslateColumnName(string columName)
        {
            return Resourses.ResourceManager.GetString(columName) ?? columName;
        }

        /// <summary>
        /// Holds the contractor columns copied in InitializeDictionaries; GetContractorName matches
        /// on Id and returns Name.
        /// </summary>
        private class Contractor
        {
            public int Id { get; set; }

            public string Name { get; set; }

            public string Shortcut { get; set; }
        }
    }
}
