/*
 * Two process outcomes with fixed values: OK is 0, NG is 1.
 */
namespace Garretor.Dispenser.Enums
{
    /// <summary>
    /// 制程结果
    /// </summary>
    public enum ProcessResultType
    {
        OK = 0,
        NG = 1,
    }
}
