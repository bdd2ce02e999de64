namespace Garretor.User.Enums
{
    /// <summary>
    /// 用户变更类型
    /// </summary>
    public enum UserModify
    {
        新增,
        删除,
        重置,
        修改
    }
}
