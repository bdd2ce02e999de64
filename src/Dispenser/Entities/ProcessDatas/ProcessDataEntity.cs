using Garretor.Dispenser.Enums;
using System;

namespace Garretor.Dispenser.Entities.ProcessDatas
{
    /// <summary>
    /// 制程数据
    /// </summary>
    public class ProcessDataEntity
    {
        public int Id { get; set; }

        /// <summary>
        /// 平台
        /// </summary>
        public string UnitId { get; set; }

        /// <summary>
        /// 制程结果
        /// </summary>
        public ProcessResultType ProcessResult { get; set; }

        /// <summary>
        /// 制程开始时间
        /// </summary>
        public DateTime ProcessStartTime { get; set; }

        /// <summary>
        /// 制程结束时间
        /// </summary>
        public DateTime ProcessEndTime { get; set; }

        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime CurrentTime { get; set; }
    }
}
