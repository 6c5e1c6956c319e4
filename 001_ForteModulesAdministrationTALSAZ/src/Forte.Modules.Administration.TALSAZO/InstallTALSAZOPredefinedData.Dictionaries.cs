/*
 * Defines the TALSAZO module's predefined dictionaries, fills them with fixed elements and removes
 * them again. Each entry point creates a CResult with a Polish label and runs its steps inside one
 * try block. Every sub-result passes through SCTUtility.Verify or AddAndVerify, and any exception
 * is recorded in the result instead of escaping. Installation creates dictionaries by GUID through
 * InstallTALSAZODictionary, and filling passes lists from the _Zbierz_ collectors to
 * _InstallElements. Removal has two stages: UninstallTalsazoDictionariesElements deletes the known
 * elements and their relations, then FinishUninstallTalsazoDictionaries drops dimensions and the
 * dictionaries. Filling and removal use the same collectors, so an element's GUID string links
 * what was installed to what is later removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaDex;
using PrilaDex.HandelDataAccessLayerPlugin;
using Lorvomex.Common.Defs;
using Lorvomex.Common.StructTree.Struct;

namespace Forte.Modules.Administration.TALSAZO
{
    /// <summary>   Instalacja danych predefiniowanych modułu TALSAZO</summary>
    internal static partial class InstallTALSAZOPredefinedData
    {
        #region ZBIERANIE DANYCH PREDEFINIOWANYCH

        private static List<ElementDataContainer> _Zbierz_RodzPr()
        {
            return new List<ElementDataContainer>
            {
                new ElementDataContainer("8f85d858-c235-4160-88f3-153774e0ed0d", "Pracownicy\u00A0", "Pracownicy\u00A0", "", true)
            };
        }

        /// <summary>
        /// Holds the one contractor catalogue element. Removal finds elements by the GUID string
        /// held here, so changing it leaves any element installed under the old GUID out of reach
        /// of the uninstall.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_KatKh()
        {
            return new List<ElementDataContainer>
            {
                new ElementDataContainer("707e2940-ce76-41c6-9143-43c63487cada", "2100", "Kontrahenci", "Kontrahenci", true)
            };
        }

        /// <summary>
        /// Same shape as the contractor catalogue list, for the employee catalogue dictionary.
        /// </summary>
        private static List<ElementDataContainer> _Zbierz_KatPr()
        {
            return new List<ElementDataContainer>
            {
                new ElementDataContainer("a70c569b-7289-41ca-860e-92a33482773e", "2160", "Pracownicy", "Pracownicy", true)
            };
        }

        #endregion

        /// <summary>
        /// Forwards all three arguments unchanged to the country-dictionary installer and returns
        /// that result directly, without wrapping it in a CResult or catching exceptions.
        /// </summary>
        private static IResult _InstallElements4Kraje(Guid dictGuid, List<ElementDataContainer> elemx, string DictNameGenitive)
        {
            return DictionaryResources.InstallCountryDictionaryElements(dictGuid, elemx, DictNameGenitive);
        }

        /// <summary>
        /// Installs the elements of elemx into the dictionary identified by dictGuid.
        /// DictNameGenitive only labels the result: "miejsc przeznaczenia" gives "Instalowanie
        /// elementów słownika miejsc przeznaczenia". Exceptions are caught here and stored in the
        /// returned result, so callers learn of a failure only through that result.
        /// </summary>
        private static IResult _InstallElements(Guid dictGuid, List<ElementDataContainer> elemx, string DictNameGenitive)
        {
            CResult res = new CResult(string.Format("Instalowanie elementów słownika {0}", DictNameGenitive));
            try
            {
                SCTUtility.Verify(DictionaryResources.InstallElements(dictGuid, elemx, DictNameGenitive));
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        /// <summary>
        /// Removes the elements listed in elemx from the dictionary whose identifier is
        /// elementKindId. Matching is by GUID parsed from each sguid. A malformed sguid makes new
        /// Guid throw, and the catch then skips removal of the whole list, because parsing happens
        /// before any deletion.
        /// </summary>
        private static IResult UninstallElements(IIdentifier elementKindId, List<ElementDataContainer> elemx, string DictNameGenitive)
        {
            CResult result = CResult.New(string.Format("Deinstalacja elementów słownika {0}", DictNameGenitive));
            try
            {
                IList<IIdentifier> ids;
                // Only elements that actually exist come back in ids. When none are found, or ids
                // is null, nothing is deleted and the result holds just the lookup outcome.
                result.AddAndVerify(FElements.GetElementsIdsByGuids(elementKindId, elemx.Select(e => new Guid(e.sguid)).ToList(), out ids));
                if ((ids != null) && (ids.Count > 0)) 
                {
                    // Relations bound to each element are deleted, one element at a time, before
                    // any element is removed. This keeps RemoveElements from running while those
                    // relations still point at the elements.
                    foreach (IIdentifier id in ids) {
                        result.AddAndVerify(FRelations.DeleteRelationByElement(id));
                    }
                    // All found elements are removed in a single call after every relation
                    // deletion has been verified.
                    result.AddAndVerify(FElements.RemoveElements(ids));
                }
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Creates one dictionary from its GUID, name and shortcut, always tagging it with the
        /// module string "TALSAZO" and passing editableInUI through. The result label is the same
        /// for every dictionary, so a failure names the dictionary only if the recorded exception
        /// does.
        /// </summary>
        private static IResult InstallTALSAZODictionary(Guid guid, string nazwa, string skrot, bool editableInUI)
        {
            CResult res = new CResult("TALSAZOForteAdminModule.InstallTALSAZODictionary");
            try
            {
                SCTUtility.Verify(DictionaryResources.InstallDictionary(guid, nazwa, skrot, "TALSAZO", editableInUI));
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        /// <summary>   Instalacja słownika procedur marz.</summary>
        /// <returns>   Wynik operacji instalacji. </returns>
        internal static IResult InstallTalsazo20181Dictionaries()
        {
            // The 2018.1 step creates only the margin-procedure goods dictionary, and marks it not
            // editable in the UI.
            CResult res = new CResult("Utworzenie słowników TALSAZO 2018.1");
            try
            {
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictTowaryMarza, "Procedura marzy - Towary", "Marża towary", false));
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        /// <summary>   Instalacja słowników dla wersji 2013.</summary>
        /// <returns>   Wynik operacji instalacji.</returns>
        internal static IResult InstallTalsazo2013Dictionaries()
        {
            CResult res = new CResult("Utworzenie słowników TALSAZO");
            try
            {
                // Both 2013 dictionaries are created editable in the UI, unlike most dictionaries
                // in InstallTalsazoDictionaries.
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictKodyRodzajowIST, "Kody rodzajów transakcji Intrastat", "Kody rodzajów transakcji Intrastat", true));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictIzbyCelne, "Kody izb celnych", "Kody izb celnych", true));
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        /// <summary>   Instalacja słowników </summary>
        /// <returns>   Wynik operacji instalacji.</returns>
        internal static IResult InstallTalsazoDictionaries()
        {
            CResult res = new CResult("Utworzenie słowników TALSAZO");
            try
            {
                // The calls run in sequence inside one try. If a Verify throws, the dictionaries
                // after it are not attempted, and that exception becomes the entry recorded in
                // res. In this list only PKWiU and CN are editable in the UI.
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictPKWIU, "Kody PKWiU", "Kody PKWiU", true));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictKodyCN, "Kody CN", "Kody CN", true));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictMiejscaPrzezn, "Miejsce przeznaczenia", "Miejsce przeznaczenia", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznSp, "Znaczniki: sprzedaż", "Znaczniki: sprzedaż", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznZk, "Znaczniki: zakup", "Znaczniki: zakup", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznMg, "Znaczniki: magazyn", "Znaczniki: magazyn", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznKh, "Znaczniki: kontrahenci", "ZnacznikKh", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznTw, "Znaczniki: towary", "Znaczniki: towary", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznPl, "Znaczniki: płatności", "Znaczniki: płatności", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznUr, "Znaczniki: urzędy", "Znaczniki: urzędy", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznPr, "Znaczniki: pracownicy", "ZnacznikPr", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznZo, "Znaczniki: zamówienie obce", "Znaczniki: zamówienie obce", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznZw, "Znaczniki: zamówienie własne", "Znaczniki: zamówienie własne", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznZl, "Znaczniki: zlecenia", "Znaczniki: zlecenia", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznCn, "Znaczniki: cenniki", "Znaczniki: cenniki", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznOf, "Znaczniki: oferty", "Znaczniki: oferty", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictrodzKh, "Rodzaje: kontrahenci", "RodzajKh", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictrodzPr, "Rodzaje: pracownicy", "RodzajPr", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictkatalKh, "Katalogi: kontrahenci", "KatalogKh", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictkatalPr, "Katalogi: pracownicy", "KatalogPr", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictTW, "Towary", "Towary", false));
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictFPR, "Fundusze promocji rolnej", "Fundusze PR", false));

                // The versioned installers catch their own exceptions and return them as results.
                // Passing those results to Verify is therefore the only way a failure inside them
                // can reach this method's result. Placing them last means a full install also
                // creates the 2013 and 2018.1 dictionaries.
                SCTUtility.Verify(InstallTalsazo2013Dictionaries());
                SCTUtility.Verify(InstallTalsazo20181Dictionaries());
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        /// <summary>   Instalacja i wypełnienie słowników od wersji 2020</summary>
        /// <returns>   Wynik operacji instalacji.</returns>
        internal static IResult InstallAndFillTalsazoDictionaries2020()
        {
            // Installs the offer-marker dictionary and then fills it. The dictionary call comes
            // first, so the elements are added only after it has been verified.
            CResult res = new CResult("Utworzenie i wypełnienie słowników modułu TALSAZO");
            try
            {
                // ZNACZNIKI: OFERTA
                SCTUtility.Verify(InstallTALSAZODictionary(Constants.dictznacznOf, "Znaczniki: oferty", "Znaczniki: oferty", false));
                // Uses the same _Zbierz_ZnOF list as FillTalsazoDictionaries and the uninstall, so
                // elements installed by either path carry the same GUIDs and are found by the same
                // removal.
                SCTUtility.Verify(_InstallElements(Constants.dictznacznOf, _Zbierz_ZnOF(), "znaczników oferty"));
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        /// <summary>   Wypełnienie słownika procedury marzy</summary>
        /// <returns>   Wynik operacji instalacji.</returns>
        internal static IResult FillTalsazo20181Dictionaries()
        {
            // Fills only the margin-procedure goods dictionary. Its elements come from
            // _Zbierz_TowaryMarza, the list the uninstall also uses to find what to remove.
            CResult res = new CResult("Wypełnienie słowników modułu TALSAZO 2018.1");
            try
            {
                // TOWARY MARZA
                SCTUtility.Verify(_InstallElements(Constants.dictTowaryMarza, _Zbierz_TowaryMarza(), "towarów marża"));
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        /// <summary>   Wypełnia słowniki dla wersji 2013.</summary>
        /// <returns>   Wynik operacji instalacji.</returns>
        internal static IResult FillTalsazo2013Dictionaries()
        {
            // Fills the two dictionaries created by InstallTalsazo2013Dictionaries. Each fill is
            // verified in turn, so a failing Intrastat fill stops the customs-office fill from
            // running.
            CResult res = new CResult("Wypełnienie słowników modułu TALSAZO");
            try
            {
                // kody rodzajów transakcji Intrastat
                SCTUtility.Verify(_InstallElements(Constants.dictKodyRodzajowIST, _Zbierz_KodyRodzajowTransakcjiIST(), "kodów rodzajów transakcji Intrastat "));
                // kody rodzajów izb celnych
                SCTUtility.Verify(_InstallElements(Constants.dictIzbyCelne, _Zbierz_KodyIzbCelnych(), "kodów izb celnych"));
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        /// <summary>
        /// Fills the Intrastat transaction-kind codes through Add_KodyRodzajowTransakcjiIST instead
        /// of _InstallElements. That method adds only entries whose GUIDs are missing and leaves
        /// existing elements untouched.
        /// </summary>
        internal static IResult FillTalsazo2022ADictionaries()
        {
            CResult res = new CResult("Wypełnienie słowników modułu TALSAZO");
            try
            {
                // kody rodzajów transakcji Intrastat
                SCTUtility.Verify(Add_KodyRodzajowTransakcjiIST(Constants.dictKodyRodzajowIST, _Zbierz_KodyRodzajowTransakcjiIST(), "kodów rodzajów transakcji Intrastat "));
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        /// <summary>   Wypełnia słowniki</summary>
        /// <returns>   Wynik operacji instalacji.</returns>
        internal static IResult FillTalsazoDictionaries()
        {
            // Fills every base dictionary from its collector, in the order of the calls below,
            // then runs the 2013 and 2018.1 fills. Because all steps share one try, an exception
            // stops the rest and is recorded once in res.
            CResult res = new CResult("Wypełnienie słowników modułu TALSAZO");
            try
            {
                // SŁOWNIKI TALSAZO
                // MIEJSCA PRZEZNACZENIA
                SCTUtility.Verify(_InstallElements(Constants.dictMiejscaPrzezn, _Zbierz_MPrzezn(), "miejsc przeznaczenia"));
                // ZNACZNIKI: SPRZEDAZ
                SCTUtility.Verify(_InstallElements(Constants.dictznacznSp, _Zbierz_ZnSP(), "znaczników sprzedaży"));
                // ZNACZNIKI: ZAKUP
                SCTUtility.Verify(_InstallElements(Constants.dictznacznZk, _Zbierz_ZnZK(), "znaczników zakupu"));
                // ZNACZNIKI: MAGAZYN
                SCTUtility.Verify(_InstallElements(Constants.dictznacznMg, _Zbierz_ZnMG(), "znaczników magazynu"));
                // ZNACZNIKI: PLATNOSCI
                SCTUtility.Verify(_InstallElements(Constants.dictznacznPl, _Zbierz_ZnPN(), "znaczników płatności"));
                // ZNACZNIKI: KONTRAHENTA
                SCTUtility.Verify(_InstallElements(Constants.dictznacznKh, _Zbierz_ZnKH(), "znaczników kontrahenta"));
                // ZNACZNIKI: TOWARU
                SCTUtility.Verify(_InstallElements(Constants.dictznacznTw, _Zbierz_ZnTW(), "znaczników towaru"));
                // ZNACZNIKI: URZEDU
                SCTUtility.Verify(_InstallElements(Constants.dictznacznUr, _Zbierz_ZnUR(), "znaczników urzędu"));
                // ZNACZNIKI: CENNIKA
                SCTUtility.Verify(_InstallElements(Constants.dictznacznCn, _Zbierz_ZnCN(), "znaczników cennika"));
                // ZNACZNIKI: PRACOWNIKA
                SCTUtility.Verify(_InstallElements(Constants.dictznacznPr, _Zbierz_ZnPR(), "znaczników pracownika"));
                //znaczniki zlecenia
                SCTUtility.Verify(_InstallElements(Constants.dictznacznZl, _Zbierz_ZnZL(), "znaczników zlecenia"));
                // ZNACZNIKI: ZAMOWIENIA OBCE
                SCTUtility.Verify(_InstallElements(Constants.dictznacznZo, _Zbierz_ZnZO(), "znaczników zamówień obcych"));
                // ZNACZNIKI: ZAMOWIENIA WLASNE
                SCTUtility.Verify(_InstallElements(Constants.dictznacznZw, _Zbierz_ZnZW(), "znaczników zamówień własnych"));
                // ZNACZNIKI: OFERTA
                SCTUtility.Verify(_InstallElements(Constants.dictznacznOf, _Zbierz_ZnOF(), "znaczników oferty"));

                // RODZAJE: KONTRAHENCI
                SCTUtility.Verify(_InstallElements(Constants.dictrodzKh, _Zbierz_RodzKh(), "rodzajów kontrahenta"));
                // RODZAJE: PRACOWNICY
                SCTUtility.Verify(_InstallElements(Constants.dictrodzPr, _Zbierz_RodzPr(), "rodzajów pracownika"));
                // KATALOGI: KONTRAHENCI
                SCTUtility.Verify(_InstallElements(Constants.dictkatalKh, _Zbierz_KatKh(), "katalogów kontrahenta"));
                // KATALOGI: PRACOWNICY
                SCTUtility.Verify(_InstallElements(Constants.dictkatalPr, _Zbierz_KatPr(), "katalogów pracownika"));
                // FUNDUSZE PROMOCJI ROLNEJ
                SCTUtility.Verify(_InstallElements(Constants.dictFPR, _Zbierz_FPR(), "Funduszy promocji rolnej"));


                // dodnie dalsze wyelnienie słowników
                SCTUtility.Verify(FillTalsazo2013Dictionaries());
                // Runs last, after the 2013 fill. Like that one, it returns its own result, and
                // Verify carries any failure recorded there into this method.
                SCTUtility.Verify(FillTalsazo20181Dictionaries());
               
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }


        /// <summary>
        /// Dodaje element do slownika FPR
        /// </summary>
        internal static IResult AddFPR()
        {
            // Adds one element to the agricultural promotion fund dictionary. The element GUID is
            // a fixed literal, so every call builds an element with the same identifier before
            // saving it.
            CResult result = new CResult("Uaktualnienie slownika FPR");
            try
            {
                IElement element;
                SCTUtility.Verify(FElements.NewElement(out element));
                element.Id = new CIdentifier(new Guid("57CE91C6-5916-416B-934C-D14DDD240136"));
                int d;
                // The numeric dictionary id is looked up from the dictionary GUID and paired with
                // that GUID in a CIdentifier, which becomes the element's kind.
                SCTUtility.Verify(FDicts.GetDictionaryIdFromGuid(Constants.dictFPR, out d));
                IIdentifier elKind = new CIdentifier(d, Constants.dictFPR);
                element.ElementKind = elKind;
                element.Shortcut = "Fundusz Promocji Roślin Oleistych";
                // The title is copied from the shortcut, so both hold the same text.
                element.Title = element.Shortcut;
                element.Description = "";
                element.Active =true;
                // Attaches two extended attributes by name: "kontoFK" with an empty value and
                // "stawka" with the numeric value 0.0020.
                element.ExtendedAttributes = new IExAttribute[]
                                {
                                    new CExAttribute("", "kontoFK", "", false),
                                    new CExAttribute("", "stawka", 0.0020, false)
                                };
                SCTUtility.Verify(FElements.SaveElement(element));
            }
            catch (Exception ex)
            {
                result.Add(ex);
            }
            return result;
        }

        /// <summary>
        /// Adds missing elements to an existing dictionary without overwriting present ones. A
        /// missing dictionary raises an exception, which is caught into res. Work starts only when
        /// elemx is non-empty and the stored element count differs from elemx.Count. Example: 20
        /// stored and 22 listed runs the loop, skips the 20 found by GUID and creates 2. With 22
        /// stored and 22 listed, nothing is compared, even if the stored set differs.
        /// </summary>
        internal static IResult Add_KodyRodzajowTransakcjiIST(Guid dictGuid, List<ElementDataContainer> elemx, string DictNameGenitive)
        {
            CResult res = new CResult(string.Format("Instalowanie elementów słownika {0}", DictNameGenitive));
            try
            {
                IDict dict;
                SCTUtility.Verify(FDicts.GetDictByGuid(dictGuid, out dict));
                if (dict == null)
                    throw new Exception(string.Format("Nie odnaleziono słownika {0}", DictNameGenitive));

                int count = -1;
                SCTUtility.Verify(FElements.GetElementsCount(dict.Id, out count));
                if (elemx.Count > 0 && count != elemx.Count)
                {
                    foreach (var item in elemx)
                    {
                        IElement elem;
                        // Guid.Parse throws on a malformed sguid. The catch then ends the pass, so
                        // items before it stay added and items after it are not processed.
                        SCTUtility.Verify(FElements.GetElementByGuid(Guid.Parse(item.sguid), out elem));

                        // Only elements absent by GUID are created. An existing element keeps its
                        // current texts, even when they differ from the list entry.
                        if (elem == null)
                        {
                            SCTUtility.Verify(FElements.NewElement(out elem));
                            elem.Id = new CIdentifier(new Guid(item.sguid));
                            // The element kind is the dictionary's own Id as fetched above, so no
                            // separate id lookup is needed, unlike in AddFPR.
                            elem.ElementKind = dict.Id;
                            elem.Shortcut = item.shortcut;
                            elem.Title = item.title;
                            elem.Description = item.descr;
                            elem.Active = item.active;
                            elem.ExtendedAttributes = item.exAttribs;

                            SCTUtility.Verify(FElements.SaveElement(elem));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        internal static IResult UninstallTalsazoDictionaries()
        {
            CResult res = new CResult("Deinstalacja słowników TALSAZO");
            try
            {
                List<Guid> guids = new List<Guid>();
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        internal static IResult UninstallTalsazoDictionariesElements()
        {
            // First uninstall stage: removes the predefined elements of each dictionary and leaves
            // the dictionaries for FinishUninstallTalsazoDictionaries. AddAndVerify records every
            // sub-result in res, and an exception skips the remaining pairs.
            CResult res = CResult.New("Deinstalacja elementów TALSAZO ze słowników");
            try
            {
                // remove dictionaries/elements
                int id;
                // Each dictionary takes two calls that share id. The lookup must come directly
                // before its UninstallElements, because id holds only the most recently fetched
                // dictionary number.
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictIzbyCelne, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictIzbyCelne), _Zbierz_KodyIzbCelnych(), "kodów izb celnych"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictKodyRodzajowIST, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictKodyRodzajowIST), _Zbierz_KodyRodzajowTransakcjiIST(), "kodów rodzajów transakcji Intrastat "));

                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictMiejscaPrzezn, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictMiejscaPrzezn), _Zbierz_MPrzezn(), "miejsc przeznaczenia"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznSp, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznSp), _Zbierz_ZnSP(), "znaczników sprzedaży"));

                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznZk, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznZk), _Zbierz_ZnZK(), "znaczników zakupu"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznMg, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznMg), _Zbierz_ZnMG(), "znaczników magazynu"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznPl, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznPl), _Zbierz_ZnPN(), "znaczników płatności"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznKh, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznKh), _Zbierz_ZnKH(), "znaczników kontrahenta"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznTw, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznTw), _Zbierz_ZnTW(), "znaczników towaru"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznUr, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznUr), _Zbierz_ZnUR(), "znaczników urzędu"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznCn, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznCn), _Zbierz_ZnCN(), "znaczników cennika"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznPr, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznPr), _Zbierz_ZnPR(), "znaczników pracownika"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznZl, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznZl), _Zbierz_ZnZL(), "znaczników zlecenia"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznZo, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznZo), _Zbierz_ZnZO(), "znaczników zamówień obcych"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznZw, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznZw), _Zbierz_ZnZW(), "znaczników zamówień własnych"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictznacznOf, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictznacznOf), _Zbierz_ZnOF(), "znaczników oferty"));

                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictrodzKh, out id));
                // The contractor kinds are collected once, so RemoveContractorKinds and
                // UninstallElements act on the same GUIDs. RemoveContractorKinds receives the raw
                // sguid strings and runs before the dictionary elements are removed.
                var rodzKh = _Zbierz_RodzKh();
                res.AddAndVerify(RemoveContractorKinds(rodzKh.Select(r => r.sguid)));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictrodzKh), rodzKh, "rodzajów kontrahenta"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictrodzPr, out id));
                // Same order for employee kinds: RemoveEmployeesKinds runs with the sguid strings
                // first, then the elements are removed from the employee-kind dictionary.
                var rodzPr = _Zbierz_RodzPr();
                res.AddAndVerify(RemoveEmployeesKinds(rodzPr.Select(r => r.sguid)));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictrodzPr), rodzPr, "rodzajów pracownika"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictFPR, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictFPR), _Zbierz_FPR(), "Funduszy promocji rolnej"));
                res.AddAndVerify(FDicts.GetDictionaryIdFromGuid(Constants.dictTowaryMarza, out id));
                res.AddAndVerify(UninstallElements(new CIdentifier(id, Constants.dictTowaryMarza), _Zbierz_TowaryMarza(), "towarów marża"));
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }

        /// <summary>
        /// Second uninstall stage. It gathers 25 dictionary GUIDs, resolves them to dictionary ids
        /// and to the dimension ids linked to them, removes those dimensions, then removes the
        /// dictionaries. It is meant to run after UninstallTalsazoDictionariesElements has removed
        /// the predefined elements.
        /// </summary>
        internal static IResult FinishUninstallTalsazoDictionaries()
        {
            // SŁOWNIKI TALSAZO 
            // usunięcie grup i wymiarów:

            CResult res = new CResult("Zakończenie deinstalacji słowników TALSAZO");
            try
            {
                List<Guid> dictGuids = new List<Guid>
                {
                    Constants.dictPKWIU,
                    Constants.dictKodyCN,
                    Constants.dictMiejscaPrzezn,
                    Constants.dictznacznSp,
                    Constants.dictznacznZk,
                    Constants.dictznacznMg,
                    Constants.dictznacznKh,
                    Constants.dictznacznTw,
                    Constants.dictznacznPl,
                    Constants.dictznacznPr,
                    Constants.dictznacznZo,
                    Constants.dictznacznZw,
                    Constants.dictznacznZl,
                    Constants.dictznacznCn,
                    Constants.dictznacznOf,
                    Constants.dictrodzKh,
                    Constants.dictrodzPr,
                    Constants.dictTW,
                    Constants.dictFPR,
                    Constants.dictKodyRodzajowIST,
                    Constants.dictIzbyCelne,
                    Constants.dictkatalKh,
                    Constants.dictkatalPr,
                    Constants.dictznacznUr,
                    Constants.dictTowaryMarza
                };

                IList<IIdentifier> dictIds;
                // Both id lookups run before anything is removed, so they query a state in which
                // all the dictionaries and dimensions still exist.
                res.AddAndVerify(FDicts.GetDictionariesIdsByGuids(dictGuids, out dictIds));

                IList<IIdentifier> dimIds;
                // Dimensions are looked up by the same dictionary GUIDs, so one list drives both
                // the dimension removal and the dictionary removal.
                res.AddAndVerify(FDimensions.GetDimensionsIdsByElementsGuids(dictGuids, out dimIds));

                // Dimensions are removed before the dictionaries. TryRemoveDicts then runs last,
                // on the dictionary ids gathered before any removal.
                res.AddAndVerify(FDimensions.RemoveDimensions(dimIds));

                res.AddAndVerify(FDicts.TryRemoveDicts(dictIds));
            }
            catch (Exception ex)
            {
                res.Add(ex);
            }
            return res;
        }
    }
}
