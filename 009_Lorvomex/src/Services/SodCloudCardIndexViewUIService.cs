/*
 * Prepares the SodCloud load parameters for the card index view. SetInitialData takes the given
 * parameters, or creates new ones through the metadata DTO factory when none are given. It then
 * clears the value fields that the chosen period type does not use and returns the parameters' Xml
 * value.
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

public class SodCloudCardIndexViewUIService: ISodCloudCardIndexViewUIService
{
    private readonly IPopupUIService popupUIService;
    private readonly IDataMetadataService dataMetadataService;
    private readonly IServiceFactory serviceFactory;
    private readonly IUIMetadataRepository uIMetadataRepository;
    private readonly IShowMessage showMessage;
    private readonly IMetadataDTOFactory metadataDTOFactory;

    public SodCloudCardIndexViewUIService(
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

    private string SetInitialData(SodCloudLoadParameters? sodCloudLoadParameters = default)
    {
        // Only a null argument makes the factory create a new SodCloudLoadParameters; parameters
        // passed in are changed in place and also come back in the returned Xml.
        sodCloudLoadParameters ??= metadataDTOFactory.Create<SodCloudLoadParameters>(nameof(SodCloudLoadParameters), true);
        ResetDefaultValues(sodCloudLoadParameters);

        return sodCloudLoadParameters.Xml;
    }


    private void ResetDefaultValues(SodCloudLoadParameters sodCloudLoadParameters)
    {
        // Each period type keeps only the fields it uses. Month resets LastDays and both period
        // bounds, Period keeps PeriodFrom and PeriodTo, and LastDays keeps only LastDays. Any
        // other value leaves all fields as they are.
        switch (sodCloudLoadParameters.PeriodType.GetValue())
        {
            case SodCloudPeriodType.Month:
                sodCloudLoadParameters.LastDays.Value = default;
                sodCloudLoadParameters.PeriodFrom.Value = default;
                sodCloudLoadParameters.PeriodTo.Value = default;
                break;
            case SodCloudPeriodType.Period:
                sodCloudLoadParameters.LastDays.Value = default;
                sodCloudLoadParameters.Period.Value = default;
                break;
            case SodCloudPeriodType.LastDays:
                sodCloudLoadParameters.Period.Value = default;
                sodCloudLoadParameters.PeriodFrom.Value = default;
                sodCloudLoadParameters.PeriodTo.Value = default;
                break;
        }
    }

}
