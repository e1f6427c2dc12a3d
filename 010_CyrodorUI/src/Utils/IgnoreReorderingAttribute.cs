using System;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Marks a type whose members keep the order they are written in (tools must not sort them).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum)]
    public class IgnoreReorderingAttribute : Attribute
    {
    }
}
