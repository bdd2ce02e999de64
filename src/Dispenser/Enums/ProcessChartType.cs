/*
 * Which process results a chart shows: OK only, NG only, or both.
 */
namespace Garretor.Dispenser.Enums
{
    /// <summary>
    /// 制程图显示的结果
    /// </summary>
    public enum ProcessChartType
    {
        OK,
        NG,
        Both,
    }
}
