/*
 * Declares an empty class, HotReviseEnum, with no members.
 */
namespace Common.Public.Enums
{
    public class HotReviseEnum
    {
    }
}
