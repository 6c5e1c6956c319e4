/*
 * Builds the XML form of KSeF load parameters and clears the date fields that do not match the
 * chosen period type. SetInitialData takes the caller's parameter object, or creates a new one
 * through the DTO factory when none is given. It then passes that object to ResetDefaultValues and
 * returns its Xml. The constructor stores the injected services in readonly fields.
 */
using PrilaDex.App.Interfaces;
using PrilaDex.App.Interfaces.Lists;
using PrilaDex.Common.Interfaces;
using PrilaDex.Common.Metadata.API.Models.Actions.Client;
using PrilaDex.Common.Metadata.API.Services;
using PrilaDex.Common.Metadata.ApplicationLayer.Server.Repositories;
using Lorvomex.Business.Cloud.Interfaces.Metadata.DTO;
using Lorvomex.Business.Cloud.Module.Properties;
using Lorvomex.Business.Cloud.ViewLayer.Interfaces.Services;
using Lorvomex.Business.Cloud.ViewLayer.Views.KSeF;

namespace Lorvomex.Business.Cloud.Module.Services;

public class KSeFCardIndexViewUIService: IKSeFCardIndexViewUIService
{
    private readonly IPopupUIService popupUIService;
    private readonly IDataMetadataService dataMetadataService;
    private readonly IServiceFactory serviceFactory;
    private readonly IUIMetadataRepository uIMetadataRepository;
    private readonly IShowMessage showMessage;
    private readonly IMetadataDTOFactory metadataDTOFactory;

    public KSeFCardIndexViewUIService(
        IPopupUIService popupUIService,
        IDataMetadataService dataMetadataService,
        IServiceFactory serviceFactory,
        IUIMetadataRepository uIMetadataRepository,
        IShowMessage showMessage,
        IMetadataDTOFactory metadataDTOFactory)
    {
        this.popupUIService = popupUIService;
        this.dataMetadataService = dataMetadataService;
        this.serviceFactory = serviceFactory;
        this.uIMetadataRepository = uIMetadataRepository;
        this.showMessage = showMessage;
        this.metadataDTOFactory = metadataDTOFactory;
    }

    /// <summary>
    /// The object is changed in place, so a caller that passed one also sees the cleared fields.
    /// Xml is read after the reset, so it reflects those cleared values.
    /// </summary>
    private string SetInitialData(KSeFLoadParameters? kSeFLoadParameters = default)
    {
        kSeFLoadParameters ??= metadataDTOFactory.Create<KSeFLoadParameters>(nameof(KSeFLoadParameters), true);
        ResetDefaultValues(kSeFLoadParameters);

        return kSeFLoadParameters.Xml;
    }


    /// <summary>
    /// Each period type keeps only its own fields: Month keeps Period, Period keeps PeriodFrom and
    /// PeriodTo, and LastDays keeps LastDays. For example, a Month object with LastDays set to 7
    /// comes back with LastDays at its default and Period unchanged. A PeriodType outside these
    /// three cases leaves every field as it was.
    /// </summary>
    private void ResetDefaultValues(KSeFLoadParameters kSeFLoadParameters)
    {
        switch (kSeFLoadParameters.PeriodType.GetValue())
        {
            case KSeFPeriodType.Month:
                kSeFLoadParameters.LastDays.Value = default;
                kSeFLoadParameters.PeriodFrom.Value = default;
                kSeFLoadParameters.PeriodTo.Value = default;
                break;
            case KSeFPeriodType.Period:
                kSeFLoadParameters.LastDays.Value = default;
                kSeFLoadParameters.Period.Value = default;
                break;
            case KSeFPeriodType.LastDays:
                kSeFLoadParameters.Period.Value = default;
                kSeFLoadParameters.PeriodFrom.Value = default;
                kSeFLoadParameters.PeriodTo.Value = default;
                break;
        }
    }

}
