/*
 * Extension methods that turn an enum value into display text taken from its Description
 * attribute, and parse a string back into an enum value.
 */
using System;

namespace LorvoDex.DeviceManager
{
    public static class EnumExtensionMethods
    {
        public static string GetDescription(this Enum enumValue)
        {
            // An undefined or combined value has no field under its ToString name, so the
            // null-conditional yields null and the method falls back to ToString.
            var attributes = enumValue.GetType().GetField(enumValue.ToString())?.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            if (attributes == null || attributes.Length == 0)
            {
                return enumValue.ToString();
            }
            
            System.ComponentModel.DescriptionAttribute attribute = ((System.ComponentModel.DescriptionAttribute)attributes[0]);
            return attribute.Description;
        }

        public static T ParseEnum<T>(this string stringVal)
        {
            // Enum.Parse throws if T is not an enum type or the text matches no member.
            return (T)Enum.Parse(typeof(T), stringVal);
        }
    }
}
