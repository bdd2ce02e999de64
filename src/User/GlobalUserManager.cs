using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using FreeSql;
using Garretor.Dispenser;
using Garretor.User.Entities.User;
using Garretor.User.Enums;
using Garretor.User.Extensions;

namespace Garretor.User
{
    /// <summary>
    /// 全局用户管理
    /// </summary>
    public class GlobalUserManager : IUserManagerInternal
    {
        /// <summary>
        /// 初始密码
        /// </summary>
        private const string InitialPassword = "123456";

        private static readonly Lazy<GlobalUserManager> _instance = new Lazy<GlobalUserManager>(() => new GlobalUserManager());

        public static GlobalUserManager Instance => _instance.Value;

        /// <summary>
        /// 当前登录用户
        /// </summary>
        public UserInfo CurrentUserInfo { get; private set; }

        /// <summary>
        /// 键盘与鼠标控制
        /// </summary>
        public UserControlManager UserControlManager { get; } = new UserControlManager();

        private static IFreeSql FreeSql => GlobalManager.Instance.FreeSql;

        private GlobalUserManager()
        {
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        Task<LoginResult> IUserManagerInternal.UserLogin(string username, string password)
        {
            UserEntity user = FindUser(username);
            if (user == null)
            {
                return Task.FromResult(new LoginResult { LoginResultType = LoginResultType.NotExistUser });
            }
            var (role, storedPassword, isFristLogin) = ReadPassword(user);
            if (password != (isFristLogin ? InitialPassword : storedPassword))
            {
                return Task.FromResult(new LoginResult { LoginResultType = LoginResultType.FailThe });
            }
            string machineName = Environment.MachineName.ToUpper();
            if (!(user.MachineGroup ?? string.Empty).Split('|').Contains(machineName))
            {
                return Task.FromResult(new LoginResult { LoginResultType = LoginResultType.UserNotAuthorized });
            }
            if (isFristLogin)
            {
                return Task.FromResult(new LoginResult { LoginResultType = LoginResultType.IsFristLogin, UserInfo = ToUserInfo(user, role) });
            }

            user.LastLogin = DateTime.Now;
            FreeSql.Ado.ExecuteNonQuery("UPDATE UserEntity SET LastLogin = @LastLogin WHERE Id = @Id",
                new { user.LastLogin, user.Id });
            CurrentUserInfo = ToUserInfo(user, role);
            InsertOperationLog(CurrentUserInfo, "用户登录");
            return Task.FromResult(new LoginResult { LoginResultType = LoginResultType.Sucess, UserInfo = CurrentUserInfo });
        }

        /// <summary>
        /// 以输入开头的用户名
        /// </summary>
        List<string> IUserManagerInternal.GetUserNameList(string text)
        {
            return FreeSql.Select<UserEntity>().ToList()
                .Select(u => u.Username)
                .Where(name => name.StartsWith(text, StringComparison.Ordinal))
                .ToList();
        }

        /// <summary>
        /// 当前用户密码重设：旧密码相符时保存新密码
        /// </summary>
        Task<ResetResultType> IUserManagerInternal.CurrentUserPasswordReset(UserInfo userInfo, string newPassword, string oldPassword)
        {
            UserEntity user = FindUser(userInfo.Username);
            if (user == null)
            {
                return Task.FromResult(ResetResultType.Fail);
            }
            var (role, storedPassword, isFristLogin) = ReadPassword(user);
            if (oldPassword != (isFristLogin ? InitialPassword : storedPassword))
            {
                return Task.FromResult(ResetResultType.Fail);
            }
            DateTime passwordChange = DateTime.Now;
            string password = EncryptExtension.DesEncrypt($"{role}#{newPassword}#1", passwordChange.ToString("yyyyMMddHHmmss"));
            FreeSql.Ado.ExecuteNonQuery("UPDATE UserEntity SET Password = @Password, PasswordChange = @PasswordChange WHERE Id = @Id",
                new { Password = password, PasswordChange = passwordChange, user.Id });
            return Task.FromResult(ResetResultType.Success);
        }

        /// <summary>
        /// 用户列表
        /// </summary>
        Task<List<UserEntity>> IUserManagerInternal.GetUserList()
        {
            return Task.FromResult(FreeSql.Select<UserEntity>().ToList());
        }

        /// <summary>
        /// 新增用户，Id由数据库分配
        /// </summary>
        Task IUserManagerInternal.InsertUser(UserEntity user)
        {
            FreeSql.Ado.ExecuteNonQuery(
                "INSERT INTO UserEntity (Username, Dicname, Password, PasswordChange, MachineGroup, UserCard, Remark, UserCreateTime, LastLogin, LastLogout, UserLogViewer) " +
                "VALUES (@Username, @Dicname, @Password, @PasswordChange, @MachineGroup, @UserCard, @Remark, @UserCreateTime, @LastLogin, @LastLogout, @UserLogViewer)",
                user);
            return Task.CompletedTask;
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        Task IUserManagerInternal.UpdateUser(UserEntity user)
        {
            FreeSql.Ado.ExecuteNonQuery(
                "UPDATE UserEntity SET Username = @Username, Dicname = @Dicname, Password = @Password, PasswordChange = @PasswordChange, " +
                "MachineGroup = @MachineGroup, UserCard = @UserCard, Remark = @Remark, UserCreateTime = @UserCreateTime, " +
                "LastLogin = @LastLogin, LastLogout = @LastLogout, UserLogViewer = @UserLogViewer WHERE Id = @Id",
                user);
            return Task.CompletedTask;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        Task IUserManagerInternal.DeleteUser(UserEntity user)
        {
            FreeSql.Ado.ExecuteNonQuery("DELETE FROM UserEntity WHERE Id = @Id", new { user.Id });
            return Task.CompletedTask;
        }

        /// <summary>
        /// 新增用户变更记录，发生时间为当前时间
        /// </summary>
        Task IUserManagerInternal.InsertModifyLog(UserModifyLog userModifyLog)
        {
            userModifyLog.CreationTime = DateTime.Now;
            FreeSql.Ado.ExecuteNonQuery(
                "INSERT INTO UserModifyLog (UserName, TargetUser, UserModify, ModifyItems, CreationTime) " +
                "VALUES (@UserName, @TargetUser, @UserModify, @ModifyItems, @CreationTime)",
                new
                {
                    userModifyLog.UserName,
                    userModifyLog.TargetUser,
                    UserModify = (int)userModifyLog.UserModify,
                    userModifyLog.ModifyItems,
                    userModifyLog.CreationTime
                });
            return Task.CompletedTask;
        }

        /// <summary>
        /// 用户登出
        /// </summary>
        public void UserLogout(UserInfo userInfo)
        {
            if (userInfo == null) return;
            FreeSql.Ado.ExecuteNonQuery("UPDATE UserEntity SET LastLogout = @LastLogout WHERE Username = @Username",
                new { LastLogout = DateTime.Now, userInfo.Username });
            CurrentUserInfo = null;
            InsertOperationLog(userInfo, "用户登出");
        }

        /// <summary>
        /// 用户操作日志分页查询，按发生时间倒序
        /// </summary>
        /// <param name="predicate">查询条件</param>
        /// <param name="pageIndex">页码(从1开始)</param>
        /// <param name="pageSize">每页条数</param>
        /// <returns>当页日志与符合条件的总条数</returns>
        public Task<(List<UserOperationLog>, int)> GetUserOperationLogs(Expression<Func<UserOperationLog, bool>> predicate, int pageIndex, int pageSize)
        {
            string whereSql = FreeSql.Select<UserOperationLog>().Where(predicate).ToSql();
            int total = Convert.ToInt32(FreeSql.Ado.ExecuteScalar($"SELECT COUNT(*) FROM ({whereSql})"));
            List<UserOperationLog> logs = FreeSql.Select<UserOperationLog>()
                .WithSql($"SELECT * FROM ({whereSql}) ORDER BY CreationTime DESC LIMIT @PageSize OFFSET @Skip",
                    new { PageSize = pageSize, Skip = (pageIndex - 1) * pageSize })
                .ToList();
            return Task.FromResult((logs, total));
        }

        /// <summary>
        /// 按用户名查找用户
        /// </summary>
        private static UserEntity FindUser(string username)
        {
            return FreeSql.Select<UserEntity>().Where(u => u.Username == username).ToList().FirstOrDefault();
        }

        /// <summary>
        /// 解密存储的"权限#密码#标志"，标志0为初始状态
        /// </summary>
        private static (short Role, string Password, bool IsFristLogin) ReadPassword(UserEntity user)
        {
            string[] items = EncryptExtension.DesDecrypt(user.Password, user.PasswordChange.ToString("yyyyMMddHHmmss")).Split('#');
            return (short.Parse(items[0]), items[1], items[2] == "0");
        }

        private static UserInfo ToUserInfo(UserEntity user, short role)
        {
            return new UserInfo
            {
                Username = user.Username,
                Dicname = user.Dicname,
                UserCard = user.UserCard,
                Role = (RoleType)role,
                UserLogViewer = user.UserLogViewer,
                UserCreateTime = user.UserCreateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                LastLogin = user.LastLogin.ToString("yyyy-MM-dd HH:mm:ss"),
                LastLogout = user.LastLogout.ToString("yyyy-MM-dd HH:mm:ss"),
                Remark = user.Remark
            };
        }

        /// <summary>
        /// 写入用户操作日志
        /// </summary>
        private static void InsertOperationLog(UserInfo userInfo, string userOperation)
        {
            FreeSql.Ado.ExecuteNonQuery(
                "INSERT INTO UserOperationLog (UserName, Role, OperateMachine, UserOperation, CreationTime) " +
                "VALUES (@UserName, @Role, @OperateMachine, @UserOperation, @CreationTime)",
                new
                {
                    UserName = userInfo.Username,
                    Role = (int)userInfo.Role,
                    OperateMachine = Environment.MachineName,
                    UserOperation = userOperation,
                    CreationTime = DateTime.Now
                });
        }
    }
}
