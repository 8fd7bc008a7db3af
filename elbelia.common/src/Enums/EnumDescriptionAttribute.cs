using System;

namespace elbelia.common.Enums
{
    /// <summary>
    /// The text of an enum member, as ToDescription returns it and FromEnumDescription finds it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class EnumDescriptionAttribute : Attribute
    {
        public string Description { get; private set; }

        public EnumDescriptionAttribute(string description)
        {
            Description = description;
        }
    }
}
