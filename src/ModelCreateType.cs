namespace Construction.BatchCreateMap
{
    /// <summary>
    /// 网格化算法。
    /// </summary>
    public enum ModelCreateType
    {
        XY = 0
    }
}
