/*
 * Contract adding a settable int artId and string mpZamiennik to the inherited interfaces.
 */
using System;

namespace SelroTro.GeneratorOferty.cl.Interfaces
{
	public interface ImpCzesciOfertaZamienniki : IColumnInfo, IStandardProperties, IComparable
    {
        int artId { get; set; }
        string mpZamiennik { get; set; }
    }
}
