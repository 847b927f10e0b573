/*
 * Read-write contract for 23 mpCzesciOferta columns, layered on IColumnInfo. The member names use
 * the camel-cased column names from the ColumnAttributes of MpCzesciOferta, while that class names
 * its public properties in Pascal case.
 */
using SelroTro.GeneratorOferty.cl;

namespace SelroTro.GeneratorOferty.cl.Interfaces
{
    public interface ImpCzesciOferta : IColumnInfo
    {
        int artId{  get; set; }
int elId{  get; set; }
string mpNazwa{  get; set; }
string mpOpis{  get; set; }
string mpPrefiks{  get; set; }
string mpIndeks{  get; set; }
string mpNrMotonet{  get; set; }
int mpIloscSpr{  get; set; }
int mpJednMiary{  get; set; }
string mpPrefiksIndeksNazwa{  get; set; }
int mpVAT{  get; set; }
int mId{  get; set; }
string mpOE{  get; set; }
string mpZamienniki{  get; set; }
int rabatId{  get; set; }
int mpSort{  get; set; }
int mpOESort{  get; set; }
int mpNowosci{  get; set; }
decimal mpKaucja{  get; set; }
string mpNrDostawcy{  get; set; }
int mpZnacznik{  get; set; }
int mpTowarMP{  get; set; }
int genid{  get; set; }
    }
}
