/*
 * Three choices for grid values outside the range: none, flatten or drop.
 */
namespace Construction.BatchCreateMap
{
    /// <summary>
    /// 网格化输出控制：超出范围的值抹平或剔除。
    /// </summary>
    public enum ConverGridType
    {
        否,
        抹平,
        剔除
    }
}
