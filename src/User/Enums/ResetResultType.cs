namespace Garretor.User.Enums
{
    /// <summary>
    /// 密码重设结果
    /// </summary>
    public enum ResetResultType
    {
        /// <summary>
        /// 重设成功
        /// </summary>
        Success,
        /// <summary>
        /// 重设失败
        /// </summary>
        Fail
    }
}
