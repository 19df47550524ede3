namespace AppCore.ViewModels.Adapters
{
    /// <summary>
    /// The options chosen so far.
    /// </summary>
    public class OptionSelection
    {
    }
}
