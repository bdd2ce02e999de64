namespace Garretor.Dispenser.Enums
{
    /// <summary>
    /// 上下游
    /// </summary>
    public enum LinkType
    {
        /// <summary>
        /// 上游
        /// </summary>
        UpStream = 0,
        /// <summary>
        /// 下游
        /// </summary>
        DownStream = 1,
    }
}
