/*
 * An empty interface: a class implements it without adding any member.
 */
namespace XFrame2d
{
    public interface ILoadGenerator
    {
    }
}
