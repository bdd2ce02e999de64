namespace Garretor.Dispenser.Enums
{
    /// <summary>
    /// 设备状态：非运行的状态都归为待机
    /// </summary>
    public enum EQPStatusType
    {
        /// <summary>
        /// 待机
        /// </summary>
        Canceled = 0,
        /// <summary>
        /// 运行
        /// </summary>
        Occupied = 3,
    }
}
