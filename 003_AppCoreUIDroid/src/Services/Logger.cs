using System;
using System.Collections;
using System.Linq;
using Android.Util;
using AppCore.Logging;

namespace AppCoreUI.Droid.Services
{
    /// <summary>
    /// Writes errors, with their custom data, and traces to the device log.
    /// </summary>
    public class Logger : ILogger
    {
        public void Error(Exception ex, IDictionary customData = null)
        {
            var data = customData == null ? string.Empty : " " + string.Join(", ", customData.Keys.Cast<object>().Select(key => $"{key}={customData[key]}"));
            Log.Error("Olo", $"{ex.GetType().Name}: {ex.Message}{data}");
        }

        public void Trace(string message)
        {
            Log.Debug("Olo", message);
        }
    }
}
