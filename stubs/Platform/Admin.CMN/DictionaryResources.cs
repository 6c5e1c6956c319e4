// Stand-in for the Forte platform's predefined dictionaries helper, the parts the CMN module calls
// (PrilaDex.DictionaryResources: the districts and communes dictionaries, the predefined countries with their country
// code, the company departments dictionary, and installing country elements with an update of those already there).
namespace PrilaDex
{
  using System;
  using System.Collections.Generic;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.StructTree.Struct;

  public static partial class DictionaryResources
  {
    public static readonly Guid dictDistricts = new Guid("{BC7461B6-118B-4465-A151-66D2EB9B3FFF}");

    public static readonly Guid dictCommunes = new Guid("{5E773F55-07B5-49F0-B9D7-C99EAAA1B9EF}");

    private static readonly Guid dictDepartments = new Guid("{47DB7F52-8190-4ad7-A8F4-F54AA6A5B1D5}");

    /// <summary>Kraje predefiniowane platformy (atrybut "Kod kraju": kod ISO).</summary>
    public static List<ElementDataContainer> CollectCountries()
    {
      return new List<ElementDataContainer>
      {
        Country("A2216117-B609-4C6B-87A7-38B0206B3E78", "PL", "Polska"),
        Country("F12290FB-8095-45D7-9BDE-A63A13FCF142", "DE", "Niemcy"),
        Country("F789AE01-023A-44E0-A6CF-CF92BBFCF9EF", "CZ", "Czechy"),
        Country("6570B1C2-6DDB-46AF-8F2D-04ECB8C00F7D", "SK", "Słowacja"),
        Country("DE247851-06BF-41BF-95DB-80872BEB9CFD", "LT", "Litwa"),
        Country("5282B350-9984-4F25-B225-DCE0E2497002", "UA", "Ukraina")
      };
    }

    private static ElementDataContainer Country(string guid, string code, string name)
    {
      return new ElementDataContainer(guid, code, name, name, true, new IExAttribute[] { new CExAttribute("Kod kraju", "Kod kraju", code) });
    }

    /// <summary>Instaluje kraje; z <paramref name="updateExisting"/> uaktualnia też nazwy i atrybuty krajów już zapisanych.</summary>
    public static IResult InstallCountryDictionaryElements(Guid dictGuid, List<ElementDataContainer> elements, string dictNameGenitive, bool updateExisting)
    {
      var result = new CResult("Instalowanie elementów słownika " + dictNameGenitive);
      if (result.Check(InstallElements(dictGuid, elements, dictNameGenitive)).Error || !updateExisting)
      {
        return result;
      }

      foreach (var container in elements)
      {
        FElements.GetElementByGuid(new Guid(container.sguid), out var element);
        element.Shortcut = container.shortcut;
        element.Title = container.title;
        element.Description = container.descr;
        element.ExtendedAttributes = container.exAttribs;
        if (result.Check(FElements.SaveElement(element)).Error)
        {
          break;
        }
      }

      return result;
    }

    /// <summary>Słownik działów firmy z działem głównym.</summary>
    public static IResult InstallDepartments(string owner)
    {
      var result = new CResult("Instalacja słownika działów firmy");
      result.Add(InstallDictionary(dictDepartments, "Działy firmy", "Działy", owner, true));
      result.Add(InstallElements(dictDepartments, new List<ElementDataContainer>
      {
        new ElementDataContainer("0B7C1A2D-4E5F-4A6B-8C9D-0E1F2A3B4C51", "CENTRALA", "Centrala", "Dział główny")
      }, "działów firmy"));
      return result;
    }
  }
}
