/*
 * Declares an asynchronous call that builds an MM warehouse document from Optima document data and
 * returns a CreateMmDocumentResult.
 */
using EasyStorage.Integration.Common.Modules.Warehouse.Documents;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Warehouse.Documents.Optima.MM;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Warehouse.Documents.Services.MM;

public interface IMMDocumentCreationService
{
    Task<CreateMmDocumentResult> CreateDocument(OptimaCreateMMDocument documentData);
}
