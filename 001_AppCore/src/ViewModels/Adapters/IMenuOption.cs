using System.Collections.Generic;
using AppCore.Configuration;

namespace AppCore.ViewModels.Adapters
{
    /// <summary>
    /// One choosable option of a product's option group.
    /// </summary>
    public interface IMenuOption
    {
        long Id { get; }
        string Name { get; }
        bool IsSelected { get; }
    }

    /// <summary>
    /// An option shown inline in one of the first three slots.
    /// </summary>
    public interface IMenuOptionInline : IMenuOption
    {
        InlineOptionSelection InlineSelection { get; }
    }

    /// <summary>
    /// A group of options, with the rule of how many must be chosen.
    /// </summary>
    public interface IMenuOptionGroup
    {
        long Id { get; }
        string Description { get; }
        bool IsMandatory { get; }
        IList<IMenuOption> Options { get; }
    }
}
