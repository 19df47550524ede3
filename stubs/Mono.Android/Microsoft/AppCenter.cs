// Stand-in for Microsoft.AppCenter: records that the SDK started and with which services (no reports leave the device).
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static bool Configured { get; private set; }
        public static string AppSecret { get; private set; }
        public static IList<Type> Services { get; } = new List<Type>();

        public static void Start(string appSecret, params Type[] services)
        {
            Configured = true;
            AppSecret = appSecret;
            foreach (var s in services) if (!Services.Contains(s)) Services.Add(s);
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics { }
}
