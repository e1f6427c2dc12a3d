/*
 * Supplies the current local time and the current UTC time as DateTime methods.
 */
using System;

namespace Cyrodor.UI.Utils
{
    public interface ISystemTimeProvider
    {
        DateTime Now();
        DateTime UtcNow();
    }
}
