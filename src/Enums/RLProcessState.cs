/*
 * Names the states a process can report, from waiting to paused.
 */
namespace Common.Public.Enums {
    public enum RLProcessState {
        Unknown,
        Wait,
        Load,
        Fail,
        Success,
        Pause
    }
}
