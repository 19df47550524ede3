namespace AppCore.Services
{
    /// <summary>
    /// Outcome of validating input before a command runs.
    /// </summary>
    public class CommandValidationResult
    {
    }
}
