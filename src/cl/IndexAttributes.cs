/*
 * Describes a database index on a property: its name, a Status built from DbIndex flags cast to
 * int, and the indexed column names. ColumnInfo.GetIndexes collects these attributes.
 */
using System;

namespace SelroTro.GeneratorOferty.cl
{
    /// <summary>
    /// Domyslny "wydzedzicznik" danych o indexach dla warstwy obiektów danych
    /// ObiektyDanych.dll.Tworzy je - pobrane z xml z xml-a - GenieCl.exe
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple=true)]
    public sealed class IndexAttributes : Attribute
    {
        #region IIndexAttributes

        private string nazwa; 
        private int status ;
        private string[] kolumny;
        #endregion
        #region IIndexAttributes Members

        public string Nazwa
        {
            get { return nazwa; }
            set{ nazwa = value; }

        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public string[] Kolumny
        {
            get { return kolumny; }
            set { kolumny = value; }
        }
        /// <summary>
        /// Status is an int, so data classes pass flag sets such as (int)(DbIndex.CLUSTERED |
        /// DbIndex.UNIQUE), which is 16 + 2 = 18. Several column names make one composite index,
        /// kept in the given order.
        /// </summary>
        public IndexAttributes(string nazwa, int status
            , params string[]  kolumny)
        {
            Nazwa = nazwa;
            Status = status;
            Kolumny = kolumny;
        }

        #endregion
    }
}
