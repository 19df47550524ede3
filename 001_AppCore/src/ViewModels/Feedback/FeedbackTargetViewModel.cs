using AppCore.ViewModels.Base;

namespace AppCore.ViewModels.Feedback
{
    /// <summary>
    /// Where the user sends feedback about the app.
    /// </summary>
    public class FeedbackTargetViewModel : ViewModelBase
    {
    }
}
