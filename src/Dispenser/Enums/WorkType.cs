/*
 * Shift choice for reports; ToNumDescList uses the Description texts as display names.
 */
using System.ComponentModel;

namespace Garretor.Dispenser.Enums
{
    /// <summary>
    /// 班次
    /// </summary>
    public enum WorkType
    {
        [Description("当前班次")]
        Current = 0,
        [Description("白班")]
        Day = 1,
        [Description("夜班")]
        Night = 2,
    }
}
