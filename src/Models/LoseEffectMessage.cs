/*
 * An internal class with no members, visible only within its assembly.
 */
namespace Common.Public.Models
{
    class LoseEffectMessage
    {
    }
}
