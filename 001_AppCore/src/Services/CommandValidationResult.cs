namespace AppCore.Services
{
    /// <summary>
    /// Outcome of validating input before a command runs; Message explains a failure.
    /// </summary>
    public class CommandValidationResult
    {
        public bool IsValid { get; set; }
        public string Message { get; set; }
    }
}
