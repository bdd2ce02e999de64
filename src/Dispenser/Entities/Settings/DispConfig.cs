namespace Garretor.Dispenser.Entities.Settings
{
    /// <summary>
    /// 点胶机设定，读自程序目录下的DispConfig.json
    /// </summary>
    public class DispConfig
    {
        /// <summary>
        /// 班次
        /// </summary>
        public WorkModel Work { get; set; }
    }
}
