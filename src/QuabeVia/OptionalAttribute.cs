#region Using

using System;

#endregion

namespace QuabeVia
{
    /// <summary>
    /// Specifies that the existence of the applied target is not necessary for successful execution.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Method |
            AttributeTargets.Property |
            AttributeTargets.Field |
            AttributeTargets.Parameter)]
    public class OptionalAttribute : Attribute
    {
    }
}
