using Garretor.User.Enums;

namespace Garretor.User.Entities.User
{
    /// <summary>
    /// 登录结果
    /// </summary>
    public class LoginResult
    {
        /// <summary>
        /// 结果类型
        /// </summary>
        public LoginResultType LoginResultType { get; set; }

        /// <summary>
        /// 登录用户信息
        /// </summary>
        public UserInfo UserInfo { get; set; }
    }
}
