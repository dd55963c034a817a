/*
 * Extension methods that turn enum values into display text, membership checks, text-to-number
 * maps and conversions from strings and numbers back into enums. Display and ToDictionary read
 * DisplayAttribute or DescriptionAttribute from the enum's fields through reflection. The int and
 * byte ToEnum overloads format the number as text and hand it to the string overload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace Belterel.Extensions.EnumExtensons
{
    public static class Extensions
    {
        public static string Display(this Enum @this)
        {
            try
            {
                // The field is found by the value's ToString() name, so a value with no single
                // matching member (such as a flags combination) finds no field, and the resulting
                // exception is caught below, giving an empty string.
                object? attribute = @this.GetType()
                   .GetRuntimeField(@this.ToString())
                   .GetCustomAttributes(typeof(DisplayAttribute), false)
                   .FirstOrDefault();

                if (attribute != null)
                    return (attribute as DisplayAttribute).Name;

                return string.Empty;
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        public static bool In(this Enum @this, params Enum[] values)
        {
            // Array.IndexOf compares with Equals, so an element matches only if it has the same
            // enum type and the same underlying value.
            return !(Array.IndexOf(values, @this) == -1);
        }

        public static bool NotIn(this Enum @this, params Enum[] values)
        {
            return Array.IndexOf(values, @this) == -1;
        }

        public static IDictionary<string, string> ToDictionary(this Enum @this)
        {
            Type enumType = @this.GetType();
            FieldInfo[] fields = enumType.GetRuntimeFields().ToArray();
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            for (int i = 0; i < fields.Length; i++)
            {
                string description = string.Empty;
                foreach (Attribute attr in fields[i].GetCustomAttributes(false))
                {
                    if (attr is DisplayAttribute)
                    {
                        description = (attr as DisplayAttribute).Name;
                        // Keys are the attribute text and values are the underlying number as a
                        // decimal string, e.g. [Display(Name = "Open")] Open = 2 gives "Open" →
                        // "2"; a repeated text makes Add throw.
                        if (!string.IsNullOrEmpty(description))
                            dictionary.Add(description, Convert.ToInt32(fields[i].GetValue(null)).ToString());
                    }
                    else if (attr is DescriptionAttribute)
                    {
                        description = (attr as DescriptionAttribute).Description;
                        if (!string.IsNullOrEmpty(description))
                            dictionary.Add(description, Convert.ToInt32(fields[i].GetValue(null)).ToString());
                    }
                }
            }

            return dictionary;
        }

        public static int ToInt(this Enum @this) => Convert.ToInt32(@this);
        public static byte ToByte(this Enum @this) => Convert.ToByte(@this);

        /// <summary>
        /// Enum.Parse accepts a member name or numeric text, and an unknown name throws
        /// ArgumentException.
        /// </summary>
        public static T ToEnum<T>(this string @this) where T : struct =>
               (T)Enum.Parse(typeof(T), @this);

        public static T ToEnum<T>(this int @this) where T : struct
        {
            // The number goes through its decimal text, e.g. 3 becomes "3" and parses to the
            // member with value 3.
            return ToEnum<T>(@this.ToString());
        }

        public static T ToEnum<T>(this byte @this) where T : struct
        {
            return ToEnum<T>(@this.ToString());
        }

        public static IEnumerable<string> Names(this Enum @this) => Enum.GetNames(@this.GetType());

        public static Array Values(this Enum @this) => Enum.GetValues(@this.GetType());
    }
}
