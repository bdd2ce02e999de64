/*
 * Builds a display list of an enum's members. Each pair holds the Description text, or the member
 * name when there is none, and the member's value converted to a numeric type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Garretor.Dispenser.Extensions
{
    /// <summary>
    /// 枚举扩展
    /// </summary>
    public static class EnumExtension
    {
        /// <summary>
        /// 枚举的描述与数值列表，无描述时取名称
        /// </summary>
        public static List<KeyValuePair<string, TNum>> ToNumDescList<TEnum, TNum>() where TEnum : Enum
        {
            var list = new List<KeyValuePair<string, TNum>>();
            // Public static fields are the enum members only; the instance value field is left
            // out.
            foreach (FieldInfo field in typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var description = field.GetCustomAttribute<DescriptionAttribute>();
                // For WorkType with int, Night gives ("夜班", 2).
                var value = (TNum)Convert.ChangeType(field.GetValue(null), typeof(TNum));
                list.Add(new KeyValuePair<string, TNum>(description?.Description ?? field.Name, value));
            }

            return list;
        }
    }
}
