namespace BRITETO.Models.ResponseModels;

public interface IClientResponseProperties
{
    /// <summary>
    /// Both times must be set when the response is created.
    /// </summary>
    public DateTime CreatedAt { get; set; } // Required: On Create
    public DateTime SentAt { get; set; } // Required: On Create
}
