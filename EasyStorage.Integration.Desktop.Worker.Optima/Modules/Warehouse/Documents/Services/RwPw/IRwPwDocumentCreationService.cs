/*
 * Declares asynchronous creation of RwPw documents from one set of Optima document data, returning
 * a list of results rather than a single one.
 */
using EasyStorage.Integration.Common.Modules.Warehouse.Documents;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Warehouse.Documents.Optima.RwPw;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Warehouse.Documents.Services.RwPw;

public interface IRwPwDocumentCreationService
{
    Task<List<CreateExpenseIncomeDocumentResult>> CreateDocument(OptimaCreateRwPwDocument documentData);
}
