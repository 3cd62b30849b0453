namespace Common.Public.Enums
{
    /// <summary>
    /// Kind of step tab in the cabinet configuration; written to JSON by name.
    /// </summary>
    public enum CabinetTabItemType
    {
    }
}
