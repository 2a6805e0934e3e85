/*
 * Names four kinds of site command: init, package management, build and serve.
 */
namespace EvreTix.Components.IOHelper.Extensions
{
    public enum SiteCommandType
    {
        Init,
        PackageManage,
        Build,
        Serve
    }
}
