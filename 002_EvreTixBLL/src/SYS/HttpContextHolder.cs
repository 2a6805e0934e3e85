using Microsoft.AspNetCore.Http;

namespace EvreTix.BLL.SYS
{
    /// <summary>
    /// 当前请求: 程序启动时设置 Accessor, 业务类由此取得当前请求及其会话
    /// </summary>
    public static class HttpContextHolder
    {
        public static IHttpContextAccessor Accessor;

        /// <summary>
        /// 当前请求, 不在请求中时为null
        /// </summary>
        public static HttpContext Current
        {
            get { return Accessor == null ? null : Accessor.HttpContext; }
        }
    }
}
