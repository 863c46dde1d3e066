using System;

namespace Rose.Common.BusinessLayer.ValidatorAttributes
{
    /// <summary>
    /// Gives a property the name used in messages such as "X is required."
    /// </summary>
    public class DescriptionAttribute : Attribute
    {
        public string Name { get; set; }
    }

    // The property is missing while its value equals Value.
    public class RequieredFieldAttribute : Attribute
    {
        public RequieredFieldAttribute(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }
}
