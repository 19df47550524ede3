// Stand-in for Mindscape.Raygun4Net: the crash reporter's client, attached to activities (no reports leave the device).
using System.Collections.Generic;
using Android.App;

namespace Mindscape.Raygun4Net
{
    public class RaygunClient
    {
        public static RaygunClient Current { get; } = new RaygunClient();
        public IList<Activity> PulseActivities { get; } = new List<Activity>();
        public void AttachPulse(Activity mainActivity) { if (!PulseActivities.Contains(mainActivity)) PulseActivities.Add(mainActivity); }
    }
}
