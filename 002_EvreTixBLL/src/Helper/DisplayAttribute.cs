/*
 * Attribute allowed only on fields, carrying one display name that is set by the constructor and
 * cannot be changed afterwards.
 */
using System;

namespace EvreTix.BLL.Helper
{
    /// <summary>
    /// 枚举项显示给用户的名称，如 [Display("中文简体")]
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DisplayAttribute : Attribute
    {
        public DisplayAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
