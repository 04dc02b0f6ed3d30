/*
 * Declares an asynchronous check that takes Optima connection settings and reports the outcome as
 * a CheckConnectionToWorkerResponseMessage.
 */
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Configuration;
using EasyStorage.Integration.Desktop.Worker.Common.Messages.Modules.Configuration.Optima;

namespace EasyStorage.Integration.Desktop.Worker.Optima.Modules.Configuration;

public interface ICheckConnectionService
{
    Task<CheckConnectionToWorkerResponseMessage> CheckConnection(CheckOptimaConnectionSettings checkConnectionSettings);
}
