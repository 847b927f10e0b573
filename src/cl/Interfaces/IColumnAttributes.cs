/*
 * Read-only contract for the same three column descriptor values that ColumnAttributes exposes.
 */
namespace SelroTro.GeneratorOferty.cl.Interfaces
{
    public interface IColumnAttributes
    {
        string ColumnName
        {
            get;
        }

        bool IsRequired
        {
            get;
        }

        string PropertyType
        {
            get;
        }
    }
}
