using System;
using Garretor.User.Enums;

namespace Garretor.User.Entities.User
{
    /// <summary>
    /// 用户操作日志
    /// </summary>
    public class UserOperationLog
    {
        public int Id { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 权限
        /// </summary>
        public RoleType Role { get; set; }

        /// <summary>
        /// 设备名
        /// </summary>
        public string OperateMachine { get; set; }

        /// <summary>
        /// 用户动作
        /// </summary>
        public string UserOperation { get; set; }

        /// <summary>
        /// 发生时间
        /// </summary>
        public DateTime CreationTime { get; set; }
    }
}
