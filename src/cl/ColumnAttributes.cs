/*
 * Holds one column descriptor per use on a property: the column name, whether the column is
 * required, and a type name string. ColumnInfo.GetColumns collects these descriptors by reflection
 * from the data classes.
 */
namespace SelroTro.GeneratorOferty.cl
{
    using System;
    using System.Xml.Serialization;

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public sealed class ColumnAttributes : Attribute
    {
        private string columnName;
        private bool isRequired;
        private string propertyType;

        public string ColumnName
        {
            get { return columnName; }
        }

        public bool IsRequired
        {
            get { return isRequired; }
        }

        public string PropertyType
        {
            get { return propertyType; }
        }

        /// <summary>
        /// The three values are stored as given and exposed only through getters, so a descriptor
        /// cannot change after the attribute is built. The type string is not checked against the
        /// property's CLR type.
        /// </summary>
        public ColumnAttributes(string columnNameValue, bool isRequiredValue
            , string propertyTypeValue
            )
        {
            columnName = columnNameValue;
            isRequired = isRequiredValue;
            propertyType = propertyTypeValue;
        }
    }
}
