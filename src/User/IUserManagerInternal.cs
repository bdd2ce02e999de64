using System.Collections.Generic;
using System.Threading.Tasks;
using Garretor.User.Entities.User;
using Garretor.User.Enums;

namespace Garretor.User
{
    /// <summary>
    /// 用户管理(内部)
    /// </summary>
    internal interface IUserManagerInternal
    {
        /// <summary>
        /// 用户登录
        /// </summary>
        Task<LoginResult> UserLogin(string username, string password);

        /// <summary>
        /// 以输入开头的用户名
        /// </summary>
        List<string> GetUserNameList(string text);

        /// <summary>
        /// 当前用户密码重设
        /// </summary>
        Task<ResetResultType> CurrentUserPasswordReset(UserInfo userInfo, string newPassword, string oldPassword);

        /// <summary>
        /// 用户列表
        /// </summary>
        Task<List<UserEntity>> GetUserList();

        /// <summary>
        /// 新增用户
        /// </summary>
        Task InsertUser(UserEntity user);

        /// <summary>
        /// 修改用户
        /// </summary>
        Task UpdateUser(UserEntity user);

        /// <summary>
        /// 删除用户
        /// </summary>
        Task DeleteUser(UserEntity user);

        /// <summary>
        /// 新增用户变更记录
        /// </summary>
        Task InsertModifyLog(UserModifyLog userModifyLog);
    }
}
