/*
 * Separates Windows and Linux, putting every other operating system under Others.
 */
namespace EvreTix.Components.IOHelper
{
    public enum OS
    {
        Windows,
        Linux,
        Others
    }
}
