/*
 * Small helpers used across the program: running an action per item, switching on a control's
 * protected double buffering, inserting a sequence into a BindingList at a position, and
 * serializing any object to JSON with Json.NET default settings.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Garretor
{
    /// <summary>
    /// 通用扩展方法
    /// </summary>
    public static class CommonExtension
    {
        /// <summary>
        /// 遍历集合
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// 设置控件双缓冲
        /// </summary>
        public static void SetDoubleBuffered(this Control control, bool value)
        {
            // DoubleBuffered is protected on Control, so it is reached by reflection with
            // NonPublic; this works for any control subclass.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, value, null);
        }

        /// <summary>
        /// 从指定位置插入多条数据
        /// </summary>
        public static void InsertRange<T>(this BindingList<T> source, int index, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                // Incrementing index keeps the inserted items in their order, e.g. [a,b] with
                // index 1 and [x,y] becomes [a,x,y,b].
                source.Insert(index++, item);
            }
        }

        /// <summary>
        /// 对象转JSON
        /// </summary>
        public static string ToJson(this object source)
        {
            return JsonConvert.SerializeObject(source);
        }
    }
}
