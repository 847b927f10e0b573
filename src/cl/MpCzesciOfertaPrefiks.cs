/*
 * Data object for mpCzesciOfertaPrefiks rows. It pairs a trimmed mpPrefiks string with an mId and
 * an mnazwa string, and adds two nonclustered index carriers. As in the other data classes,
 * setters raise IsDirty only on an actual change.
 */
using System;
using SelroTro.GeneratorOferty.cl.Interfaces;

namespace SelroTro.GeneratorOferty.cl
{
    [Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:DataObjects")]
    [System.Xml.Serialization.XmlRoot(Namespace = "urn:DataObjects")]
    public class MpCzesciOfertaPrefiks : ColumnInfo
    {
        private string mpPrefiks = "";
        private int mId = 0;
        private string mnazwa = "";

        /// <summary>
        /// mpPrefiks and mId are required and mnazwa is optional. mId is tagged "Int16" although
        /// the property is int.
        /// </summary>
        [ColumnAttributes("mpPrefiks", true, "string")]
        public string MpPrefiks
        {
            get { return mpPrefiks; }
            set
            {
                // Example: with "AB" stored, assigning "  AB" trims to "AB" and compares equal, so
                // neither the field nor IsDirty changes. Assigning "AC" replaces the value and
                // sets IsDirty.
                string ts = value.Trim();
                if (ts != mpPrefiks)
                {
                    mpPrefiks = ts;
                    IsDirty = true;
                }
            }
        }

        [ColumnAttributes("mId", true, "Int16")]
        public int MId
        {
            get { return mId; }
            set
            {
                if (value != mId)
                {
                    mId = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// mnazwa is optional, but its setter still calls Trim, so a null value throws rather than
        /// being stored.
        /// </summary>
        [ColumnAttributes("mnazwa", false, "string")]
        public string Mnazwa
        {
            get { return mnazwa; }
            set
            {
                string ts = value.Trim();
                if (ts != mnazwa)
                {
                    mnazwa = ts;
                    IsDirty = true;
                }
            }
        }

        private string iX_mpCzesciOfertaPrefiks_mId;

        /// <summary>
        /// Both indexes are single-column with Status 0. Neither is flagged UNIQUE, so this
        /// metadata does not rule out duplicate mpPrefiks or mId values.
        /// </summary>
        [IndexAttributes("IX_mpCzesciOfertaPrefiks_mId", ((int)DbIndex.NONCLUSTERED), "mId")]
        public string IX_mpCzesciOfertaPrefiks_mId
        {
            get { return iX_mpCzesciOfertaPrefiks_mId; }
            set
            {
                iX_mpCzesciOfertaPrefiks_mId = value;
            }
        }

        private string iX_mpCzesciOfertaPrefiks_mpPrefiks;
        [IndexAttributes("IX_mpCzesciOfertaPrefiks_mpPrefiks", ((int)DbIndex.NONCLUSTERED), "mpPrefiks")]
        public string IX_mpCzesciOfertaPrefiks_mpPrefiks
        {
            get { return iX_mpCzesciOfertaPrefiks_mpPrefiks; }
            set
            {
                iX_mpCzesciOfertaPrefiks_mpPrefiks = value;
            }
        }
    }
}
