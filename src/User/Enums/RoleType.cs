namespace Garretor.User.Enums
{
    /// <summary>
    /// 用户权限，名称与Excel导入的权限列一致
    /// </summary>
    public enum RoleType
    {
        操作员 = 1,
        工程师 = 2,
        管理员 = 3
    }
}
