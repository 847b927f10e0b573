using System;

namespace SelroTro.GeneratorOferty.cl.Interfaces
{
    /// <summary>
    /// Lower case column names mirror the table, not MpCzesciOfertaWaluta.
    /// </summary>
    public interface ImpCzesciOfertaWaluta : IColumnInfo
    {
        string walutaSymbol
        { get; set; }
        string walutaNazwa
        { get; set; }
        DateTime ofertaDataWyst
        { get; set; }
    }
}
