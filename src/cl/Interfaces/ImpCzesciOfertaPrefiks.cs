namespace SelroTro.GeneratorOferty.cl.Interfaces
{
    /// <summary>
    /// Column-named view of the prefix row.
    /// </summary>
    public interface ImpCzesciOfertaPrefiks : IColumnInfo
    {
        string mpPrefiks
        { get; set; }
        int mId
        { get; set; }
        string mnazwa
        { get; set; }
    }
}
