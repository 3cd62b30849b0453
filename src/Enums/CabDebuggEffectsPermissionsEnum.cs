namespace Common.Public.Enums
{
    /// <summary>
    /// Debug effects that a cabinet solution permits.
    /// </summary>
    public enum CabDebuggEffectsPermissionsEnum
    {
    }
}
