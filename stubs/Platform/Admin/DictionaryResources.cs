// Stand-in for the Forte platform's predefined dictionaries helper (PrilaDex.DictionaryResources, PrilaDex.ElementDataContainer):
// installs dictionaries and their elements into the structure tree stand-in (company database tables ElementKinds, Elements).
namespace PrilaDex
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Lorvomex.Common.Company;
  using Lorvomex.Common.Defs;
  using Lorvomex.Common.StructTree.Struct;
  using Lorvomex.Common.Users;

  /// <summary>Dane jednego elementu słownika do zainstalowania.</summary>
  public partial class ElementDataContainer
  {
    public string sguid;
    public string shortcut;
    public string title;
    public string descr;
    public bool active;
    public IExAttribute[] exAttribs;

    public ElementDataContainer(string sguid, string shortcut, string title, string descr)
      : this(sguid, shortcut, title, descr, true)
    {
    }

    public ElementDataContainer(string sguid, string shortcut, string title, string descr, bool active)
      : this(sguid, shortcut, title, descr, active, new IExAttribute[0])
    {
    }

    public ElementDataContainer(string sguid, string shortcut, string title, string descr, bool active, IExAttribute[] exAttribs)
    {
      this.sguid = sguid;
      this.shortcut = shortcut;
      this.title = title;
      this.descr = descr;
      this.active = active;
      this.exAttribs = exAttribs;
    }
  }

  public static partial class DictionaryResources
  {
    public static readonly Guid dictCountries = new Guid("{C5A3B0B4-6F1E-4E0B-9C1A-2B7D8E4F5A61}");

    public static readonly Guid dictRegions = new Guid("{0E9F3C2D-7B4A-4C8E-A1D5-6F2B3C4D5E72}");

    /// <summary>Tworzy słownik (rodzaj elementu) o podanym guidzie, gdy go nie ma; uaktualnia nazwę i skrót.</summary>
    public static IResult InstallDictionary(Guid guid, string name, string shortcut, string owner, bool editableInUI)
    {
      var row = FElementKind.Ensure(guid, name, shortcut, owner);
      row.Set("Name", name);
      row.Set("Shortcut", shortcut);
      row.Set("IsDict", true);
      row.Set("Editable", editableInUI);
      return new CResult("Instalacja słownika " + name);
    }

    /// <summary>Dodaje do słownika elementy, których jeszcze w nim nie ma (po guidzie).</summary>
    public static IResult InstallElements(Guid dictGuid, List<ElementDataContainer> elements, string dictNameGenitive)
    {
      var result = new CResult("Instalowanie elementów słownika " + dictNameGenitive);
      FDicts.GetDictByGuid(dictGuid, out var dict);
      if (dict == null)
      {
        return result.Add(new SCTException("Nie odnaleziono słownika {0}.", dictNameGenitive));
      }

      foreach (var container in elements)
      {
        var guid = new Guid(container.sguid);
        FElements.GetElementByGuid(guid, out var element);
        if (element != null)
        {
          continue;
        }

        element = new CElement
        {
          Id = new CIdentifier(guid),
          ElementKind = dict.Id,
          Shortcut = container.shortcut,
          Title = container.title,
          Description = container.descr,
          Active = container.active,
          ExtendedAttributes = container.exAttribs
        };
        if (result.Check(FElements.SaveElement(element)).Error)
        {
          break;
        }
      }

      return result;
    }

    public static IResult InstallCountryDictionaryElements(Guid dictGuid, List<ElementDataContainer> elements, string dictNameGenitive)
    {
      return InstallElements(dictGuid, elements, dictNameGenitive);
    }

    /// <summary>Konwersja słownika krajów do wersji 2012a (słownik w bazie w pamięci nie ma starszego formatu do konwersji).</summary>
    public static IResult UpgradeCountriesTo2012a()
    {
      return new CResult("Konwersja słownika krajów do wersji 2012a");
    }

    /// <summary>Elementy słownika rejonów zapisane w bazie firmy.</summary>
    public static List<ElementDataContainer> CollectRegions()
    {
      FElements.GetElements(new CIdentifier(dictRegions), out var regions);
      return regions.Select(r => new ElementDataContainer(r.Id.GuidId.ToString(), r.Shortcut, r.Title, r.Description, r.Active, r.ExtendedAttributes)).ToList();
    }
  }
}
