using Garretor.User.Enums;

namespace Garretor.User.Entities.User
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 备注名
        /// </summary>
        public string Dicname { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        public string UserCard { get; set; }

        /// <summary>
        /// 权限
        /// </summary>
        public RoleType Role { get; set; }

        /// <summary>
        /// 用户日志查看
        /// </summary>
        public int UserLogViewer { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string UserCreateTime { get; set; }

        /// <summary>
        /// 最后登录时间
        /// </summary>
        public string LastLogin { get; set; }

        /// <summary>
        /// 最后登出时间
        /// </summary>
        public string LastLogout { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
