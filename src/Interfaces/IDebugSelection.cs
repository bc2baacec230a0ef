/*
 * Lets a type supply its own text for debug output.
 */
namespace Interfaces
{
    public interface IDebugSelection
    {
        string toStringDebug();
    }
}
