/*
 * Declares a single CopyTo method that copies into a given object and returns a bool.
 */
namespace Common.Public.Interfaces
{
    public interface ICopy
    {
        bool CopyTo(object obj);
    }
}
