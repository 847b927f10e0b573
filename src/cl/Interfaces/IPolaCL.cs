/*
 * Lets a flat row object name its ColumnInfo type, create an instance of it, and list its own
 * field values as strings.
 */
using System;

namespace SelroTro.GeneratorOferty.cl.Interfaces
{
    public interface IPolaCL
    {
        System.Type DajTypOpisujacy();
        ColumnInfo DajObiektOpisujacy();
        string[] DajWartosciPol();
    }
}
