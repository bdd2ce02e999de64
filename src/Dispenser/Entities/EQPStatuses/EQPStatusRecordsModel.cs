using System;

namespace Garretor.Dispenser.Entities.EQPStatuses
{
    /// <summary>
    /// 设备状态时段
    /// </summary>
    public class EQPStatusRecordsModel<T>
    {
        /// <summary>
        /// 设备状态
        /// </summary>
        public T Status { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 持续时间
        /// </summary>
        public TimeSpan DurationTimeSpan { get; set; }
    }
}
