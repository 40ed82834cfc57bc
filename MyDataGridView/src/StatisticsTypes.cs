namespace MyDataGridView
{
    /// <summary>
    /// 页脚列的统计类别
    /// </summary>
    public enum StatisticsTypes
    {
        /// <summary>
        /// 合计
        /// </summary>
        Sum,
        /// <summary>
        /// 平均值
        /// </summary>
        Average,
        /// <summary>
        /// 计数
        /// </summary>
        Count,
        /// <summary>
        /// 最大值
        /// </summary>
        Max,
        /// <summary>
        /// 最小值
        /// </summary>
        Min
    }
}
