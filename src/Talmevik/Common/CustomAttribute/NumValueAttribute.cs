namespace Talmevik.Common.CustomAttribute
{
    using System;

    /// <summary>
    /// The range that a numeric property may take in the property grid.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NumValueAttribute : Attribute
    {
        public int MinValue { get; set; }

        public int MaxValue { get; set; }
    }
}
