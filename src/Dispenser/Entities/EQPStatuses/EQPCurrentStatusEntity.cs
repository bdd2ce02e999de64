using System;

namespace Garretor.Dispenser.Entities.EQPStatuses
{
    /// <summary>
    /// 设备状态变化记录
    /// </summary>
    public class EQPCurrentStatusEntity
    {
        public int Id { get; set; }

        /// <summary>
        /// 状态变化时间
        /// </summary>
        public DateTime CurrentTime { get; set; }

        /// <summary>
        /// 设备状态
        /// </summary>
        public int Status { get; set; }
    }
}
