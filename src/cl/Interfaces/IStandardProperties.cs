/*
 * Contracts for change tracking, deletion marking and sort order. IColumnInfo adds field mapping
 * from a DataRow, required-value checks and XML output.
 */
using System;
using System.Reflection;

namespace SelroTro.GeneratorOferty.cl.Interfaces
{
    /// <summary>
    /// Base interface for Dirty and SortOrder
    /// </summary>
    public interface IStandardProperties : IComparable
    {
        bool IsDirty { get; set; }

        bool IsFlaggedForDelete { get; set; }

        int SortOrder { get; set; }

        bool Equals(StandardProperties comparedTo);

        int CompareTo(StandardProperties comparedTo);
    }

    public interface IStandardPropertiesComparer
    {
        int CompareSortOrder(StandardProperties thisItem, StandardProperties comparedTo);
    }

    /// <summary>
    /// GetFields returns an object[,] for a Type. SetFields and both ValidateRequiredProperties
    /// overloads also take an object[,], and only one of those overloads adds a list for messages.
    /// ValidateRequiredPropertyInfo checks one ColumnAttributes against its PropertyInfo.
    /// </summary>
    public interface IColumnInfo : IStandardProperties, IComparable
    {
        object[,] GetFields(Type t);
        void SetFields(object[,] structureInfo, System.Data.DataRow row);

        bool ValidateRequiredProperties
            (object[,] properties, System.Collections.Generic.List<string> returnMessages);

        bool ValidateRequiredProperties(object[,] properties);

        bool ValidateRequiredPropertyInfo(ColumnAttributes columnAttribute,
                                            PropertyInfo property);

        string ToXml();

    }

}
