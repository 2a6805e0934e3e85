namespace T163.Open.Api
{
    /// <summary>
    /// HTTP请求的方式
    /// </summary>
    enum HttpMethodType
    {
        Get,
        Post
    }
}
