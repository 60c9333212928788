namespace LorvoDex.Show
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Contains helper methods for enum values.
    /// </summary>
    public static class EnumExtensionMethods
    {


        /// <summary>
        /// Gets the <see cref="DescriptionAttribute"/> of an <see cref="Enum"/> type and returns it inside a <see cref="string"/>.
        /// </summary>
        /// <param name="enumValue">The enum type.</param>
        /// <returns>
        /// A string containing the text of the <see cref="DescriptionAttribute"/>.
        /// </returns>
        public static string GetDescription(this Enum enumValue)
        {
            // This looks up the enum member by name, so it expects a single named value, not a
            // combination of flags.
            object[] attributes = enumValue.GetType().GetField(enumValue.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

            if ((attributes != null) && (attributes.Length > 0))
            {
                return ((DescriptionAttribute)attributes[0]).Description;
            }
            else
            {
                // A member with no DescriptionAttribute falls back to its own name.
                return enumValue.ToString();
            }
        }

        public static T ParseEnum<T>(this string stringVal)
        {
            // Parsing is case-sensitive and throws on an unknown name.
            return (T)Enum.Parse(typeof(T), stringVal);
        }
    }
}
