using AppCore.Configuration;

namespace AppCore.ViewModels.Adapters
{
    /// <summary>
    /// One choosable option of a product's option group.
    /// </summary>
    public interface IMenuOption
    {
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
    /// A group of a product's options.
    /// </summary>
    public interface IMenuOptionGroup
    {
        string Description { get; }
    }
}
