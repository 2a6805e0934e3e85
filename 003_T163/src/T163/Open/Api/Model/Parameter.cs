/*
 * A mutable key and value pair for one request parameter.
 */
namespace T163.Open.Api.Model
{
    /// <summary>
    /// 请求参数（键值对）
    /// </summary>
    class Parameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
