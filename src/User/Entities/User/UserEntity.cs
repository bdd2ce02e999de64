using System;

namespace Garretor.User.Entities.User
{
    /// <summary>
    /// 用户
    /// </summary>
    public class UserEntity
    {
        public int Id { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 备注名
        /// </summary>
        public string Dicname { get; set; }

        /// <summary>
        /// 加密后的"权限#密码#标志"，以PasswordChange为密钥
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 密码变更时间
        /// </summary>
        public DateTime PasswordChange { get; set; }

        /// <summary>
        /// 授权设备组，大写设备名以'|'连接
        /// </summary>
        public string MachineGroup { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        public string UserCard { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime UserCreateTime { get; set; }

        /// <summary>
        /// 最后登录时间
        /// </summary>
        public DateTime LastLogin { get; set; }

        /// <summary>
        /// 最后登出时间
        /// </summary>
        public DateTime LastLogout { get; set; }

        /// <summary>
        /// 用户日志查看
        /// </summary>
        public int UserLogViewer { get; set; }
    }
}
