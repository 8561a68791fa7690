namespace Construction.BatchCreateMap
{
    /// <summary>
    /// 数据类型。
    /// </summary>
    public enum GeoDataType
    {
    }
}
