/*
 * Contract adding a settable int mId and string mNazwa to the inherited interfaces.
 */
using System;

namespace SelroTro.GeneratorOferty.cl.Interfaces
{
	public interface IslMarka : IColumnInfo, IStandardProperties, IComparable
    {
        int mId { get; set; }
        string mNazwa { get; set; }
    }
}
