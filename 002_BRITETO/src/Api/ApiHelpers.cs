using System.Net.Http;
using MemoryPack;

namespace BRITETO.Api;

/// <summary>
/// Sends the API requests. Replies are MemoryPack: a 2xx body is the packed T, any other reply
/// carries the packed <see cref="ErrorCode"/> (4 bytes) or nothing.
/// </summary>
public static class ApiHelpers
{
    private static readonly HttpClient Client = new() { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

    /// <summary>
    /// Raised with the logUrl label as sender when a request fails or its reply cannot be read.
    /// </summary>
    public static event EventHandler<Exception>? OnFault;

    public static Task<ApiOutput<T>> GetAsync<T>(string url, string logUrl = "<UNDEFINED>", int timeout = 5000, CancellationToken cancelToken = default)
        => SendAsync<T>(new HttpRequestMessage(HttpMethod.Get, url), logUrl, timeout, cancelToken);

    public static Task<ApiOutput<T>> PostAsync<T>(string url, HttpContent content, string logUrl = "<UNDEFINED>", int timeout = 5000, CancellationToken cancelToken = default)
        => SendAsync<T>(new HttpRequestMessage(HttpMethod.Post, url) { Content = content }, logUrl, timeout, cancelToken);

    /// <summary>
    /// timeout is in milliseconds. The caller's cancellation is thrown, not reported.
    /// </summary>
    private static async Task<ApiOutput<T>> SendAsync<T>(HttpRequestMessage request, string logUrl, int timeout, CancellationToken cancelToken)
    {
        using var timeoutSource = CancellationTokenSource.CreateLinkedTokenSource(cancelToken);
        timeoutSource.CancelAfter(timeout);
        try
        {
            using var response = await Client.SendAsync(request, timeoutSource.Token);
            byte[] body = await response.Content.ReadAsByteArrayAsync(timeoutSource.Token);

            if (response.IsSuccessStatusCode)
                return new ApiOutput<T> { IsSuccessful = true, Result = MemoryPackSerializer.Deserialize<T>(body)! };

            ErrorCode? errorCode = body.Length switch
            {
                0 => null,
                sizeof(int) => MemoryPackSerializer.Deserialize<ErrorCode>(body),
                _ => throw new InvalidDataException($"HTTP {(int)response.StatusCode} with a {body.Length}-byte body that is no error code")
            };
            return new ApiOutput<T> { IsErrorSuccessful = true, ErrorCode = errorCode };
        }
        catch (Exception exception) when (!cancelToken.IsCancellationRequested)
        {
            OnFault?.Invoke(logUrl, exception);
            return new ApiOutput<T>();
        }
    }
}
