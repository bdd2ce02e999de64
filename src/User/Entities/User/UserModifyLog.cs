using System;

namespace Garretor.User.Entities.User
{
    /// <summary>
    /// 用户变更记录
    /// </summary>
    public class UserModifyLog
    {
        public int Id { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 被变更的用户
        /// </summary>
        public string TargetUser { get; set; }

        /// <summary>
        /// 变更类型(UserModify)
        /// </summary>
        public ushort UserModify { get; set; }

        /// <summary>
        /// 变更内容
        /// </summary>
        public string ModifyItems { get; set; }

        /// <summary>
        /// 发生时间
        /// </summary>
        public DateTime CreationTime { get; set; }
    }
}
