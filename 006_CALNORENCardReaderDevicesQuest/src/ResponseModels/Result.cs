namespace CALNOREN.Card.Reader.Devices.Quest.ResponseModels;

public class Result
{
    /// <summary>
    /// pending, approved, declined, system_error or validation_error.
    /// </summary>
    public string? Status { get; set; }

    public List<ResultCode>? Codes { get; set; }
}

public class ResultCode
{
    public string? Message { get; set; }
}
