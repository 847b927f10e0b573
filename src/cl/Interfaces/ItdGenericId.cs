/*
 * Contract adding a settable int genId and string genNazwa, comparable through IComparable.
 */
using System;

namespace SelroTro.GeneratorOferty.cl.Interfaces
{
	public interface ItdGenericId : IColumnInfo, IStandardProperties, IComparable
    {
        int genId { get; set; }
        string genNazwa { get; set; }
    }
}
