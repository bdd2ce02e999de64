using Garretor.Dispenser.Enums;
using System;

namespace Garretor.Dispenser.Entities.LinkWaits
{
    /// <summary>
    /// 上下游待机记录
    /// </summary>
    public class LinkWaitEntity
    {
        public int Id { get; set; }

        /// <summary>
        /// 上游或下游
        /// </summary>
        public LinkType LinkType { get; set; }

        /// <summary>
        /// 待机开始时间
        /// </summary>
        public DateTime WaitStartTime { get; set; }

        /// <summary>
        /// 待机结束时间
        /// </summary>
        public DateTime WaitEndTime { get; set; }
    }
}
