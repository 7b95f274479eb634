namespace JSON.GTA.API.Contract
{
    /// <summary>
    /// 请求方式
    /// </summary>
    public enum GertMethodType
    {
        Get,
        Post
    }
}
