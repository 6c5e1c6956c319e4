/*
 * Implements the partial RegisterContactsPlatform hook called from StartApplication, filling the
 * container with the services the CRM module needs before the ModuleManager is created.
 */
namespace Forte.Start
{
  using System;
  using PrilaDex.Common.Interfaces;
  using Contacts.Interfaces.Managers;
  using PrilaDex.App.Interfaces.BasUpdate;
  using PrilaDex.Common.Licencing;
  using PrilaDex.Handel.Interfaces.Services.Documents;
  using PrilaDex.Users.Interfaces.DTO;
  using PrilaDex.Users.Interfaces.Services;
  using Unity;

  /// <summary>Usługi platformy, których potrzebuje moduł CRM (Contacts): logowanie, komunikaty, licencja modułu, kanał BasUpdate, notatki i załączniki dokumentów, kalkulatory ofert, platforma dokumentów handlowych (oferty nowego typu).</summary>
  public partial class Shell
  {
    partial void RegisterContactsPlatform()
    {
      // Messages go to the shell's output writer, the same one Print writes to.
      Container.RegisterInstance<IShowMessage>(new ShowMessageService(output));
      Container.RegisterInstance<IModuleLicence>(new ModuleLicence());
      Container.RegisterInstance<IBasUpdateSubscription>(new BasUpdateSubscription());
      Container.RegisterInstance<IDocumentNoticesService>(new DocumentNoticesService());
      Container.RegisterInstance<IDocumentAttachmentsService>(new DocumentAttachmentsService());
      Container.RegisterInstance<IVatCalculator>(new VatCalculator());
      Container.RegisterInstance<ICurrencyManager>(new CurrencyManager());
      Container.RegisterInstance<IOfferArticleCalculatorService>(new OfferArticleCalculatorService());
      // The trade documents platform receives the container and adds its own registrations to it.
      PrilaDex.Handel.ApplicationLayer.TradeDocumentsPlatform.Register(Container);
    }
  }
}
