/*
 * Base for the data objects. It holds the IsDirty flag that every data-class setter raises, and a
 * SortOrder used for ordering.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SelroTro.GeneratorOferty.cl
{
    [Serializable]
    public class StandardProperties : IComparable<StandardProperties>
    {
        public bool IsDirty
        {
            get { return columnInfoIsDirty; }
            set { columnInfoIsDirty = value; }
        }

        private bool columnInfoIsDirty = false;

        private int columnInfoSortOrder = 0;

        public int SortOrder
        {
            get { return columnInfoSortOrder; }
            // SortOrder follows the same change-only rule: setting 3 when 3 is stored leaves
            // IsDirty alone, while 3 to 4 sets it.
            set
            {
                if (value != columnInfoSortOrder)
                {
                    columnInfoSortOrder = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Comparer to assist with the sort order
        /// </summary>
        /// <param name="comparedTo"></param>
        /// <returns></returns>
        public int CompareTo(StandardProperties comparedTo)
        {
            // Orders by SortOrder alone, so 3 against 5 gives a negative result. A null argument
            // throws NullReferenceException.
            return this.SortOrder.CompareTo(comparedTo.SortOrder);
        }

        public int CompareTo(string thisItem, string comparedTo)
        {
            // String.Compare is culture-sensitive and treats null as less than any string, so
            // (null, "a") is negative.
            return String.Compare(thisItem, comparedTo);
        }
    }
}
