/*
 * Yes-or-no switch whose numeric values 0 and 1 are fixed explicitly.
 */
namespace Construction.BatchCreateMap
{
    /// <summary>
    /// 是否处理（收敛、边界Z值、井斜）。
    /// </summary>
    public enum ConverType
    {
        否 = 0,
        是 = 1
    }
}
