namespace AppCoreUI.Droid.Views.Navigation
{
    /// <summary>
    /// Raised by OloFragmentLifecycleCallbacks; the sender is the fragment manager.
    /// </summary>
    public delegate void FragmentLifeCyclerEventHandler(object sender, OloFragmentLifecycleCallbacks.FragmentEventArgs e);
}
