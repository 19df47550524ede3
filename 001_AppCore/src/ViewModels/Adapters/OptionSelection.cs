using System.Collections.Generic;

namespace AppCore.ViewModels.Adapters
{
    /// <summary>
    /// The options chosen so far; mutable so option changes can be written into it.
    /// </summary>
    public class OptionSelection
    {
        public IList<long> SelectedOptionIds { get; } = new List<long>();
    }
}
