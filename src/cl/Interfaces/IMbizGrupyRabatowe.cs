/*
 * Read-write contract for the rabatId, rabatNazwa and rabatProcent columns, layered on
 * IColumnInfo.
 */
using SelroTro.GeneratorOferty.cl;

namespace SelroTro.GeneratorOferty.cl.Interfaces
{
    public interface ImbizGrupyRabatowe : IColumnInfo
    {
        int rabatId{  get; set; }
string rabatNazwa{  get; set; }
decimal rabatProcent{  get; set; }
    }
}
