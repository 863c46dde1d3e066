/*
 * Gives a property's display name for messages: its DescriptionAttribute's Name when present,
 * otherwise the property's own name.
 */
using Rose.Common.BusinessLayer.ValidatorAttributes;
using System.Reflection;

namespace Rose.Common.BusinessLayer.Extentions
{
    public static class PropertyInfoExtentions
    {
        public static string GetDescriptionName(this PropertyInfo property)
        {
            var description = property.GetCustomAttribute<DescriptionAttribute>();
            return description != null ? description.Name : property.Name;
        }
    }
}
