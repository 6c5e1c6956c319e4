namespace Forte.Start
{
  using System;
  using PrilaDex.Common.Interfaces;
  using PrilaDex.Common.Licencing;
  using PrilaDex.Users.Interfaces.DTO;
  using PrilaDex.Users.Interfaces.Services;
  using Unity;

  /// <summary>Usługi platformy, których potrzebuje moduł CRM (Contacts): logowanie, komunikaty, licencja modułu.</summary>
  public partial class Shell
  {
    partial void RegisterContactsPlatform()
    {
      Container.RegisterInstance<IShowMessage>(new ShowMessageService(output));
      Container.RegisterInstance<IModuleLicence>(new ModuleLicence());
      PrilaDex.Handel.ApplicationLayer.TradeDocumentsPlatform.Register(Container);
    }
  }
}
