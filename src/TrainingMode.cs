namespace NL
{
    /// <summary>
    /// 用户选择的训练模式：按照指定交易品种训练，按照数据源训练。
    /// </summary>
    internal enum TrainingMode
    {
        /// <summary>
        /// 按照指定交易品种训练
        /// </summary>
        Symbol,
        /// <summary>
        /// 按照数据源训练
        /// </summary>
        Datasource,
    }
}
