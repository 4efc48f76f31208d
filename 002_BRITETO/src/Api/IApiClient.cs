using System.Net.Http;

namespace BRITETO.Api;

public interface IApiClient
{
    /// <summary>
    /// Raised with the exception when a request faults.
    /// </summary>
    event EventHandler<Exception>? OnFault;
    /// <summary>
    /// Timeout defaults to 5000, which fits milliseconds; logUrl falls back to a placeholder label
    /// when not given.
    /// </summary>
    Task<ApiOutput<T>> GetAsync<T>(string url, string logUrl = "<UNDEFINED>", int timeout = 5000, CancellationToken cancelToken = default);
    Task<ApiOutput<T>> PostAsync<T>(string url, HttpContent content, string logUrl = "<UNDEFINED>", int timeout = 5000, CancellationToken cancelToken = default);
}
