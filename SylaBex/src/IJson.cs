namespace SylaBex
{
    /// <summary>
    /// 可由JsonHelper序列化的对象
    /// </summary>
    public interface IJson
    {
    }
}
