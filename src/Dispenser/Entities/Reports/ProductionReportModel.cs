using System;

namespace Garretor.Dispenser.Entities.Reports
{
    /// <summary>
    /// 生产统计行
    /// </summary>
    public class ProductionReportModel
    {
        /// <summary>
        /// 序号，合计行为空
        /// </summary>
        public int? RowNum { get; set; }

        /// <summary>
        /// 日期 yyyy-MM-dd
        /// </summary>
        public string CurrentDate { get; set; }

        /// <summary>
        /// 小时 HH
        /// </summary>
        public string CurrentHour { get; set; }

        /// <summary>
        /// 产量(OK)
        /// </summary>
        public int ResultOK { get; set; }

        /// <summary>
        /// 产量(NG)
        /// </summary>
        public int ResultNG { get; set; }

        /// <summary>
        /// 良率(%)
        /// </summary>
        public double Yield { get; set; }

        /// <summary>
        /// 上游待机
        /// </summary>
        public TimeSpan UpStreamWait { get; set; }

        /// <summary>
        /// 下游待机
        /// </summary>
        public TimeSpan DownStreamWait { get; set; }

        /// <summary>
        /// 本机待机
        /// </summary>
        public TimeSpan IdleTime { get; set; }

        /// <summary>
        /// 运行时间
        /// </summary>
        public TimeSpan RunningTime { get; set; }

        /// <summary>
        /// 稼动率(%)
        /// </summary>
        public double Efficency { get; set; }
    }
}
