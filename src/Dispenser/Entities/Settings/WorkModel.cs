namespace Garretor.Dispenser.Entities.Settings
{
    /// <summary>
    /// 班次设定
    /// </summary>
    public class WorkModel
    {
        /// <summary>
        /// 白班
        /// </summary>
        public WorkTimeModel DayWork { get; set; }

        /// <summary>
        /// 夜班
        /// </summary>
        public WorkTimeModel NightWork { get; set; }
    }

    /// <summary>
    /// 班次时间，格式HH:mm
    /// </summary>
    public class WorkTimeModel
    {
        public string StartTime { get; set; }

        public string EndTime { get; set; }
    }
}
