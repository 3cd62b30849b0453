namespace Common.Public.Enums
{
    /// <summary>
    /// Type of cabinet that a CabinetConfigModel describes; written to JSON by name.
    /// </summary>
    public enum CabinetType
    {
    }
}
