/*
 * Data object with two required columns: an "Int16"-tagged mId and a trimmed mNazwa string.
 * Setters set IsDirty only on a change, and the class declares no index metadata.
 */
using System;

namespace SelroTro.GeneratorOferty.cl
{
    [Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:DataObjects")]
    [System.Xml.Serialization.XmlRoot(Namespace = "urn:DataObjects")]
    public class SlMarka : ColumnInfo
    {
        private int mId;
        private string mNazwa = "";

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

        [ColumnAttributes("mNazwa", true, "string")]
        public string MNazwa
        {
            get { return mNazwa; }
            set
            {
                // Trim comes first, so " X " over a stored "X" is no change. A null value throws
                // from Trim.
                string ts = value.Trim();
                if (ts != mNazwa)
                {
                    mNazwa = ts;
                    IsDirty = true;
                }
            }
        }
    }
}
