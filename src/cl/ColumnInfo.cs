/*
 * Base class for the table data objects. It reads, through reflection, the column, index and
 * constraint attributes placed on a subclass's public properties. Each public getter passes one
 * attribute type to the shared private scan.
 */
using System.Collections.Generic;
using System;
using System.Reflection;

namespace SelroTro.GeneratorOferty.cl
{
    [Serializable]
    public class ColumnInfo : StandardProperties
    {
        /// <summary>
        /// Metoda uzywana do zwracania typów obiektów takich jaki opisuje opis atrybutów obiektu
        /// kolumny obiektu danych
        /// Zwraca ona kolekcję obiektów o typie @see(ColumnAttributes)
        /// </summary>
        #region IColumnInfo Members

        public object[] GetColumns()
        {
            return DajAtryb(typeof(ColumnAttributes));
        }

        public object[] GetIndexes()
        {
            return DajAtryb(typeof(IndexAttributes));
        }

        public object[] GetConstraints()
        {
            return DajAtryb(typeof(ConstraintAttributes));
        }

        /// <summary>
        /// Scans GetType(), the runtime type, so a subclass such as MpCzesciOferta is read rather
        /// than ColumnInfo. Each result element is the Attribute[] of one property, not a single
        /// attribute. Properties without a match are skipped, so a class with none yields an empty
        /// array.
        /// </summary>
        private object[] DajAtryb(Type atr)
        {
            PropertyInfo[] properties = GetType().GetProperties();
            //lista wynikowa
            List<object> atrybuty = new List<object>();
            try
            {
                foreach (PropertyInfo property in properties)
                {
                    Attribute[] columnAttribute
                        = Attribute.
                            GetCustomAttributes(property, atr);
                    if (0 < columnAttribute.Length)
                    {
                        atrybuty.Add(columnAttribute);
                    }
                }
            }
            catch (Exception)
            {
                throw ;
            }

            return atrybuty.ToArray();
        }

        #endregion
    }
}
