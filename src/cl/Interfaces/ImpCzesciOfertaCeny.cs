namespace SelroTro.GeneratorOferty.cl.Interfaces
{
    public interface ImpCzesciOfertaCeny : IColumnInfo
    {
        int artId{  get; set; }
        decimal mpCenaNetto { get; set; }
        int mpStan { get; set; }
        /// <summary>
        /// mpStanPH and mpCenaNettoPH are not present on MpCzesciOfertaCeny.
        /// </summary>
        int mpStanPH { get; set; }
        decimal mpCenaNettoPH { get; set; }
    }
}
