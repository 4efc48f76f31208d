namespace BRITETO.Api;

/// <summary>
/// The outcome of one API call. IsSuccessful: a 2xx reply whose body was read as T into Result.
/// IsErrorSuccessful: a non-2xx reply whose error body was read; ErrorCode is null when it was
/// empty. Neither: the call failed or a body could not be read.
/// </summary>
public class ApiOutput<T>
{
    public bool IsSuccessful { get; set; }
    public bool IsErrorSuccessful { get; set; }
    public ErrorCode? ErrorCode { get; set; }
    public T Result { get; set; } = default!;
}
