/*
 * Gives the current time in UTC through a property.
 */
using System;

namespace AppCore
{
    public interface IClock
    {
        DateTime UtcTimeNow { get; }
    }
}
