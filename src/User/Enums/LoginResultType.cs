namespace Garretor.User.Enums
{
    /// <summary>
    /// 登录结果类型
    /// </summary>
    public enum LoginResultType
    {
        /// <summary>
        /// 登录成功
        /// </summary>
        Sucess,
        /// <summary>
        /// 密码错误
        /// </summary>
        FailThe,
        /// <summary>
        /// 用户不存在
        /// </summary>
        NotExistUser,
        /// <summary>
        /// 设备未对用户授权
        /// </summary>
        UserNotAuthorized,
        /// <summary>
        /// 首次登录，需设置密码
        /// </summary>
        IsFristLogin,
        /// <summary>
        /// 用户锁定
        /// </summary>
        UserLockLogin
    }
}
