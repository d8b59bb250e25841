namespace NL
{
    /// <summary>
    /// Script roles, per the shared option lists: input scripts, output scripts, and scripts
    /// supplying training data.
    /// </summary>
    public enum ScriptType
    { 
         Input
        ,Output
        ,TrainingData
    }

    /// <summary>
    /// 训练样本选择的日期
    /// </summary>
    public enum TrainingPeriod
    {
        /// <summary>
        /// 取指定区间的开始
        /// </summary>
        First,
        /// <summary>
        /// 取指定区间的结束
        /// </summary>
        Last,
    }
}
