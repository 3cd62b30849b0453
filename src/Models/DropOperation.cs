namespace Common.Public.Models
{
    /// <summary>
    /// List reordering actions; MoveUp is first, so it is the default value.
    /// </summary>
    public enum DropOperation
    {
        /// <summary>
        /// 上移
        /// </summary>
        MoveUp,
        /// <summary>
        /// 下移
        /// </summary>
        MoveDown,
        Modify
    }
}
