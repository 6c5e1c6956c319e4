// Stand-in for the Forte platform's contacts subject (Lorvomex.Common.Subjects.Contacts.FContacts): the countries dictionary
// of the contacts' addresses, which is the platform's predefined "Kraje" dictionary (PrilaDex.DictionaryResources.dictCountries).
namespace Lorvomex.Common.Subjects.Contacts
{
  using System;

  public static partial class FContacts
  {
    public static readonly Guid dictCountriesGuid = PrilaDex.DictionaryResources.dictCountries;
  }
}
