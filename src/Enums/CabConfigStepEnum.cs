namespace Common.Public.Enums
{
    /// <summary>
    /// Step of the cabinet configuration, carried by ICabConfigStepChanged.
    /// </summary>
    public enum CabConfigStepEnum
    {
    }
}
