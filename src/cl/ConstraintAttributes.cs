/*
 * Describes a database constraint on a data-object property: a name, an integer constraint type
 * and the columns it covers. ColumnInfo.GetConstraints gathers these attributes.
 */
using System;

namespace SelroTro.GeneratorOferty.cl
{
    /// <summary>
    /// Domyslny "wydzedzicznik" danych o ograniczeniach dla warstwy obiektów danych
    /// ObiektyDanych.dll.Tworzy je - pobrane z xml z xml-a - GenieCl.exe
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public sealed class ConstraintAttributes : Attribute
    {
        #region IConstraintAttributes

        private string nazwa;
        private int typConstraint;
        private string[] kolumny;
        #endregion
        #region IConstraintAttributes Members

        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }

        }

        public int TypConstraint
        {
            get { return typConstraint; }
            set { typConstraint = value; }
        }

        public string[] Kolumny
        {
            get { return kolumny; }
            set { kolumny = value; }
        }
        /// <summary>
        /// The params array lets any number of column names follow the type. For example, ("X", 2,
        /// "a", "b") stores Kolumny = {"a", "b"}, and with no names Kolumny is an empty array.
        /// Unlike ColumnAttributes, all three values also have public setters.
        /// </summary>
        public ConstraintAttributes(string nazwa, int typConstraint
            , params string[] kolumny)
        {
            Nazwa = nazwa;
            TypConstraint = typConstraint;
            Kolumny = kolumny;
        }
        #endregion
    }
}
