/*
 * Holds one static native-sized integer, Context, settable process-wide and initially zero.
 */
namespace Common.Public.Enums
{
    public static class ScreenParam
    {

        public static nint Context { get; set; } = 0;
    }
}
