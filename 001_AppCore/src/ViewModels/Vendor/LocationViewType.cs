namespace AppCore.ViewModels.Vendor
{
    /// <summary>
    /// How found locations are shown.
    /// </summary>
    public enum LocationViewType
    {
        List,
        Map
    }
}
