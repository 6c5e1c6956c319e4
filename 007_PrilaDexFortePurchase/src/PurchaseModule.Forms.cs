using Prism.Modularity;
using PrilaDex.Navigation.Interfaces;
using System.Linq;

namespace PrilaDex.Forte.Purchase.Module
{
	[Module(ModuleName = "PurchaseModule")]
	public partial class PurchaseModule
	{
		/// <summary>
		/// Obsługa otwarcia formularza z kartotek zakupu: dokument zakupu otwiera formularz Handlu.
		/// </summary>
		private bool CardIndexOpenFormExecuted(OpenEditFormArgs args)
		{
			// Returns false when the form name is not one of servicedViews or the id is not
			// positive, so the request is not treated as handled here.
			if (!servicedViews.Contains(args.FormName) || args.ItemId <= 0)
			{
				return false;
			}
			talsazoNavigator.Value.OpenPurchaseDocument(args.ItemId);
			return true;
		}
	}
}
