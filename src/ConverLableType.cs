/*
 * Three choices for contour output range: no, yes, or same as the grid.
 */
namespace Construction.BatchCreateMap
{
    /// <summary>
    /// 等值线输出范围控制。
    /// </summary>
    public enum ConverLableType
    {
        否,
        是,
        与网格同步
    }
}
