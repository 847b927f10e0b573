/*
 * Data object for mpCzesciOfertaWaluta rows. It holds a required walutaSymbol, an optional
 * walutaNazwa and an ofertaDataWyst timestamp, with change tracking and no index metadata.
 */
using System;

namespace SelroTro.GeneratorOferty.cl
{
    [Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:DataObjects")]
    [System.Xml.Serialization.XmlRoot(Namespace = "urn:DataObjects")]
    public class MpCzesciOfertaWaluta : ColumnInfo
    {
        private string walutaSymbol = "";
        private string walutaNazwa = "";
        /// <summary>
        /// The field is set to DateTime.Now when the object is created, so a new instance carries
        /// its local creation time rather than DateTime.MinValue. That default does not mark the
        /// object dirty.
        /// </summary>
        private DateTime ofertaDataWyst = System.DateTime.Now;

        [ColumnAttributes("walutaSymbol", true, "string")]
        public string WalutaSymbol
        {
            get { return walutaSymbol; }
            set
            {
                string ts = value.Trim();
                if (ts != walutaSymbol)
                {
                    walutaSymbol = ts;
                    IsDirty = true;
                }
            }
        }
        [ColumnAttributes("walutaNazwa", false, "string")]
        public string WalutaNazwa
        {
            get { return walutaNazwa; }
            set
            {
                string ts = value.Trim();
                if (ts != walutaNazwa)
                {
                    walutaNazwa = ts;
                    IsDirty = true;
                }
            }
        }

        [ColumnAttributes("ofertaDataWyst", false, "DateTime")]
        public DateTime OfertaDataWyst
        {
            get { return ofertaDataWyst; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // instant with a different Kind leaves IsDirty unchanged.
                if (value != ofertaDataWyst)
                {
                    ofertaDataWyst = value;
                    IsDirty = true;
                }
            }
        }
    }
}
