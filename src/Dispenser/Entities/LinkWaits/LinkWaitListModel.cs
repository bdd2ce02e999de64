using System.Collections.Generic;

namespace Garretor.Dispenser.Entities.LinkWaits
{
    /// <summary>
    /// 上下游待机列表
    /// </summary>
    public class LinkWaitListModel
    {
        /// <summary>
        /// 上游待机
        /// </summary>
        public List<LinkWaitModel> UpStreamList { get; set; }

        /// <summary>
        /// 下游待机
        /// </summary>
        public List<LinkWaitModel> DownStreamList { get; set; }
    }
}
