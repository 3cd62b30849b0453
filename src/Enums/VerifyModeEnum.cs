namespace Common.Public.Enums
{
    /// <summary>
    /// 校验模式，用于控件的校验
    /// </summary>
    public enum VerifyModeEnum
    {
        /// <summary>
        /// 固定数值范围
        /// </summary>
        FixedRange,
        /// <summary>
        /// 仅提示
        /// </summary>
        Tip
    }
}
