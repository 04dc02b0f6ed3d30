namespace EasyStorage.Common.Infrastructure.BusinessErrors.Exceptions;

/// <summary>
/// The WMS action attribute has no dictionary value for the in-WMS mark.
/// </summary>
public class ExternalIntegrationWmsActionFieldInWmsValueDoesNotExistException()
    : Exception("The WMS action attribute has no in-WMS value in its dictionary.");

/// <summary>
/// The WMS action attribute has no dictionary value for the send-to-WMS mark.
/// </summary>
public class ExternalIntegrationWmsActionFieldSendtoWmsValueDoesNotExistException()
    : Exception("The WMS action attribute has no send-to-WMS value in its dictionary.");

public class ExternalIntegrationWmsNumberFieldDoesNotExistException()
    : Exception("The WMS number attribute is not defined.");

public class ExternalIntegrationWmsStateFieldDoesNotExistException()
    : Exception("The WMS state attribute is not defined.");

/// <summary>
/// Documents without the send-to-WMS mark are exported only above a first document id, and none
/// was given.
/// </summary>
public class ExternalIntegrationNoDocumentDataForFirstImportException()
    : Exception("No document id to start the first import from was given.");

public class ExternalIntegrationProductSetIsComponentOfItselfException(int productSetId)
    : Exception($"Product set {productSetId} is a component of itself.")
{
    public int ProductSetId { get; } = productSetId;
}

public class ExternalIntegrationProductSetHasMoreComponentsInRecipeThanPossibleToFetchFromDbException(int productSetId)
    : Exception($"Product set {productSetId} has components in its recipe that could not be fetched.")
{
    public int ProductSetId { get; } = productSetId;
}

public class ExternalIntegrationProductSetHasComponenetsWithNotSupportedQuantityException(int productSetId)
    : Exception($"Product set {productSetId} has a component with a fractional quantity.")
{
    public int ProductSetId { get; } = productSetId;
}
