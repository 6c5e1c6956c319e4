using PrilaDex;
using Lorvomex.Common.Defs;
using Lorvomex.Common.StructTree;
using Struct = Lorvomex.Common.StructTree.Struct;

namespace Forte.Modules.Administration.CMN
{
    /// <summary>
    /// Implementacja interfejsu instalacyjnego modułu CMN (wspólnych assetów: Płatnicy, Kontakty, Rejestry, ...).
    /// </summary>
    public static class CMNPublicInstaller
    {
        /// <summary>
        /// GUID słownika z elementami z typu znacznika aktywności kontaktu.
        /// </summary>
        public static System.Guid DictZnacznikKontaktyGuid { get { return CMNPredefinedData.Constants.dictZnacznikKontakty; } }

        /// <summary>
        /// Instaluje wbudowany asset: wbudowany słownik znaczników kontaktów oraz jego produkty
        /// </summary>
        public static IResult InstallZnacznikiKontakty()
        {
            CResult cr = new CResult("InstallZnacznikiKontakty");
            System.Guid guid = CMNPredefinedData.Constants.dictZnacznikKontakty;
            bool modelDictionaryExists;
            // If existence cannot be determined, cr already holds that error and installation is
            // skipped rather than attempted blindly.
            if (!(bool)cr.Check(Struct.FDicts.DictionaryExists(guid, out modelDictionaryExists)))
                return cr; //Nie można ustalić czy asset był już zainstalowany czy nie

            // Once the dictionary exists, nothing is reinstalled, so calling this again never
            // re-adds or duplicates its elements.
            if (modelDictionaryExists)
                return cr; //Asset był już zainstalowany, nie ma co robić

            //Asset jest po raz pierwszy instalowany
            cr.Add(PrilaDex.DictionaryResources.InstallDictionary(guid, "Znaczniki: kontakty", "Znaczniki: kontakty", "CMN", false));
            // Elements go into the dictionary created above; both calls always run, their results
            // collected in cr.
            cr.Add(PrilaDex.DictionaryResources.InstallElements(guid, CMNPredefinedData._Zbierz_ZnacznikiKontakty(), "znaczników kontaktów"));

            return cr;
        }
    }
}
