using System.Text.Json.Serialization;
using EasyStorage.Common.Infrastructure.Extensions;

namespace EasyStorage.Integration.Common.Shared.ImportEntity;

/// <summary>
/// One exported record, found by its reference; either the record itself or the error that kept
/// it from being built.
/// </summary>
public interface IImportEntity<TReference>
{
    TReference Reference { get; }
}

public class ImportEntity<TReference, TEntity>(TReference reference, TEntity entity) : IImportEntity<TReference>
{
    public TReference Reference { get; } = reference;
    public TEntity Entity { get; } = entity;
}

/// <summary>
/// A record of type TEntity that could not be built; the client is sent the error's message.
/// </summary>
public class ImportEntityError<TReference, TEntity>(TReference reference, Exception exception) : IImportEntity<TReference>
{
    public TReference Reference { get; } = reference;

    [JsonIgnore]
    public Exception Exception { get; } = exception;

    public string ErrorMessage => Exception.FormatExceptionForClient();
}
