/*
 * Supplies string key-value data as a dictionary from GetData.
 */
using System.Collections.Generic;

namespace AppCore.Services
{
    public interface IFeedbackDataProvider
    {
        IDictionary<string, string> GetData();
    }
}
