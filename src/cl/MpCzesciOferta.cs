/*
 * Data object for mpCzesciOferta rows with 25 mapped columns. Each column sits behind a property
 * whose setter marks the inherited IsDirty only when the stored value changes, and every string
 * setter trims first. The trailing string properties carry IndexAttributes so
 * ColumnInfo.GetIndexes can report one clustered unique key on mpSort and ten nonclustered
 * indexes, one of which spans two columns.
 */
using System;
using SelroTro.GeneratorOferty.cl.Interfaces;

namespace SelroTro.GeneratorOferty.cl
{
    [Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:DataObjects")]
    [System.Xml.Serialization.XmlRoot(Namespace = "urn:DataObjects")]
    public class MpCzesciOferta : ColumnInfo
    {
        /// <summary>
        /// Numbers start at 0 and strings start at "" rather than null, so the getters on a fresh
        /// object return zeros and empty strings while IsDirty is still false.
        /// </summary>
        private int artId = 0;
        private int elId = 0;
        private string mpNazwa = "";
        private string mpOpis = "";
        private string mpPrefiks = "";
        private string mpIndeks = "";
        private string mpNrMotonet = "";
        private int mpIloscSpr = 0;
        private int mpJednMiary = 0;
        private string mpPrefiksIndeksNazwa = "";
        private int mpVAT = 0;
        private int mId = 0;
        private string mpOE = "";
        private string mpZamienniki = "";
        private int rabatId = 0;
        private int mpSort = 0;
        private int mpOESort = 0;
        private int mpNowosci = 0;
        private decimal mpKaucja = 0;
        private string mpNrDostawcy = "";
        private int mpZnacznik = 0;
        private int mpTowarMP = 0;
        private int genid = 0;
        private int mpIloscOpakow = 0;
        private int mpTowarGP = 0;

        /// <summary>
        /// artId is optional (false) and tagged "int". It is also the column of the nonclustered
        /// IX_mpCzesciOferta_artId declared below.
        /// </summary>
        [ColumnAttributes("artId", false, "int")]
        public int ArtId
        {
            get { return artId; }
            set
            {
                // Example: with artId at 0, assigning 0 leaves IsDirty as it was, and assigning 7
                // stores 7 and sets IsDirty true. Nothing in this class sets IsDirty back to
                // false.
                if (value != artId)
                {
                    artId = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// elId mirrors artId: it is optional, tagged "int", and indexed by IX_mpCzesciOferta_elId.
        /// </summary>
        [ColumnAttributes("elId", false, "int")]
        public int ElId
        {
            get { return elId; }
            set
            {
                if (value != elId)
                {
                    elId = value;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpNazwa is optional and has its own nonclustered index, IX_mpCzesciOferta_mpNazwa.
        /// </summary>
        [ColumnAttributes("mpNazwa", false, "string")]
        public string MpNazwa
        {
            get { return mpNazwa; }
            set
            {
                // Trim runs before the comparison. With "ABC" stored, assigning "ABC " trims to
                // "ABC", compares equal, and IsDirty stays unchanged. A null assignment throws
                // NullReferenceException from Trim before the field is touched.
                string ts = value.Trim();
                if (ts != mpNazwa)
                {
                    mpNazwa = ts;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpOpis is an optional string with the same trim-then-compare rule and no index.
        /// </summary>
        [ColumnAttributes("mpOpis", false, "string")]
        public string MpOpis
        {
            get { return mpOpis; }
            set
            {
                string ts = value.Trim();
                if (ts != mpOpis)
                {
                    mpOpis = ts;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpPrefiks is optional and is the first column of the composite
        /// IX_mpCzesciOferta_mpPrefiksIndeks, ahead of mpIndeks.
        /// </summary>
        [ColumnAttributes("mpPrefiks", false, "string")]
        public string MpPrefiks
        {
            get { return mpPrefiks; }
            set
            {
                string ts = value.Trim();
                if (ts != mpPrefiks)
                {
                    mpPrefiks = ts;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpIndeks has its own nonclustered index and is also the second column of the composite
        /// prefix index.
        /// </summary>
        [ColumnAttributes("mpIndeks", false, "string")]
        public string MpIndeks
        {
            get { return mpIndeks; }
            set
            {
                string ts = value.Trim();
                if (ts != mpIndeks)
                {
                    mpIndeks = ts;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpNrMotonet is an optional string. Its index is named IX_mpCzesciOferta_nrMotonet, but
        /// that index lists the column as "mpNrMotonet".
        /// </summary>
        [ColumnAttributes("mpNrMotonet", false, "string")]
        public string MpNrMotonet
        {
            get { return mpNrMotonet; }
            set
            {
                string ts = value.Trim();
                if (ts != mpNrMotonet)
                {
                    mpNrMotonet = ts;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// The descriptor type is "byte" while the property is int. The string is stored verbatim
        /// and nothing here range-checks, so a value such as 300 is accepted and stored. This is
        /// one of the required columns.
        /// </summary>
        [ColumnAttributes("mpIloscSpr", true, "byte")]
        public int MpIloscSpr
        {
            get { return mpIloscSpr; }
            set
            {
                if (value != mpIloscSpr)
                {
                    mpIloscSpr = value;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpJednMiary is also required and is also tagged "byte" over an int property, with no
        /// range check.
        /// </summary>
        [ColumnAttributes("mpJednMiary", true, "byte")]
        public int MpJednMiary
        {
            get { return mpJednMiary; }
            set
            {
                if (value != mpJednMiary)
                {
                    mpJednMiary = value;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpPrefiksIndeksNazwa is an optional string. It is the single column of the index named
        /// IX_mpCzesciOferta_mpPelnaNazwa.
        /// </summary>
        [ColumnAttributes("mpPrefiksIndeksNazwa", false, "string")]
        public string MpPrefiksIndeksNazwa
        {
            get { return mpPrefiksIndeksNazwa; }
            set
            {
                string ts = value.Trim();
                if (ts != mpPrefiksIndeksNazwa)
                {
                    mpPrefiksIndeksNazwa = ts;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpVAT is optional and tagged "Int16" over an int property, so values outside the Int16
        /// range are not rejected here.
        /// </summary>
        [ColumnAttributes("mpVAT", false, "Int16")]
        public int MpVAT
        {
            get { return mpVAT; }
            set
            {
                if (value != mpVAT)
                {
                    mpVAT = value;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mId is optional and tagged "Int16". MpCzesciOfertaPrefiks and SlMarka also map an mId
        /// column, and both of those mark it required.
        /// </summary>
        [ColumnAttributes("mId", false, "Int16")]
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
        /// mpOE is an optional string. Its index is named IX_mpCzesciOferta_mpOe and lists the
        /// column as "mpOE".
        /// </summary>
        [ColumnAttributes("mpOE", false, "string")]
        public string MpOE
        {
            get { return mpOE; }
            set
            {
                string ts = value.Trim();
                if (ts != mpOE)
                {
                    mpOE = ts;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpZamienniki is an optional string with no index in this class. MpCzesciOfertaZamienniki
        /// maps a separate mpZamiennik column and indexes it.
        /// </summary>
        [ColumnAttributes("mpZamienniki", false, "string")]
        public string MpZamienniki
        {
            get { return mpZamienniki; }
            set
            {
                string ts = value.Trim();
                if (ts != mpZamienniki)
                {
                    mpZamienniki = ts;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// rabatId is optional here, whereas MbizGrupyRabatowe marks its rabatId required and keys
        /// its clustered unique index on it.
        /// </summary>
        [ColumnAttributes("rabatId", false, "int")]
        public int RabatId
        {
            get { return rabatId; }
            set
            {
                if (value != rabatId)
                {
                    rabatId = value;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpSort is required and is the key column of PK_mpCzesciOferta. It is separate from the
        /// inherited SortOrder, which is the value StandardProperties.CompareTo orders by.
        /// </summary>
        [ColumnAttributes("mpSort", true, "int")]
        public int MpSort
        {
            get { return mpSort; }
            set
            {
                if (value != mpSort)
                {
                    mpSort = value;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpOESort is an optional int with its own nonclustered index.
        /// </summary>
        [ColumnAttributes("mpOESort", false, "int")]
        public int MpOESort
        {
            get { return mpOESort; }
            set
            {
                if (value != mpOESort)
                {
                    mpOESort = value;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpNowosci is optional and tagged "byte" over an int property.
        /// </summary>
        [ColumnAttributes("mpNowosci", false, "byte")]
        public int MpNowosci
        {
            get { return mpNowosci; }
            set
            {
                if (value != mpNowosci)
                {
                    mpNowosci = value;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpKaucja is a required decimal. Decimal equality ignores scale, so setting 1.50m when
        /// 1.5m is stored compares equal, keeps 1.5m in the field and leaves IsDirty unchanged.
        /// </summary>
        [ColumnAttributes("mpKaucja", true, "decimal")]
        public decimal MpKaucja
        {
            get { return mpKaucja; }
            set
            {
                if (value != mpKaucja)
                {
                    mpKaucja = value;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpNrDostawcy is an optional string without an index.
        /// </summary>
        [ColumnAttributes("mpNrDostawcy", false, "string")]
        public string MpNrDostawcy
        {
            get { return mpNrDostawcy; }
            set
            {
                string ts = value.Trim();
                if (ts != mpNrDostawcy)
                {
                    mpNrDostawcy = ts;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpZnacznik is optional and tagged "Int16" over an int property.
        /// </summary>
        [ColumnAttributes("mpZnacznik", false, "Int16")]
        public int MpZnacznik
        {
            get { return mpZnacznik; }
            set
            {
                if (value != mpZnacznik)
                {
                    mpZnacznik = value;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpTowarMP is required and tagged "Int16".
        /// </summary>
        [ColumnAttributes("mpTowarMP", true, "Int16")]
        public int MpTowarMP
        {
            get { return mpTowarMP; }
            set
            {
                if (value != mpTowarMP)
                {
                    mpTowarMP = value;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// genid is an optional int. The property is Genid, and it is indexed by the lower-case
        /// ix_mpczescioferta_genid.
        /// </summary>
        [ColumnAttributes("genid", false, "int")]
        public int Genid
        {
            get { return genid; }
            set
            {
                if (value != genid)
                {
                    genid = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// mpIloscOpakow is required and tagged "Int16", and it follows the same change-only dirty
        /// rule as the other numeric columns.
        /// </summary>
        [ColumnAttributes("mpIloscOpakow", true, "Int16")]
        public int MpIloscOpakow
        {
            get { return mpIloscOpakow; }
            set
            {
                if (value != mpIloscOpakow)
                {
                    mpIloscOpakow = value;
                    IsDirty = true;
                }
            }
        }
        /// <summary>
        /// mpTowarGP is required and tagged "Int16", with the same change-only dirty rule.
        /// </summary>
        [ColumnAttributes("mpTowarGP", true, "Int16")]
        public int MpTowarGP
        {
            get { return mpTowarGP; }
            set
            {
                if (value != mpTowarGP)
                {
                    mpTowarGP = value;
                    IsDirty = true;
                }
            }
        }


        /// <summary>
        /// This is the index carrier for the key. Only the attribute matters to GetIndexes; the
        /// property's string value is not read by ColumnInfo.
        /// </summary>
        private string pK_mpCzesciOferta;
        /// <summary>
        /// Status is 18, from CLUSTERED (16) | UNIQUE (2), on mpSort alone. Under this metadata,
        /// each row therefore needs a distinct mpSort.
        /// </summary>
        [IndexAttributes("PK_mpCzesciOferta", ((int)(DbIndex.CLUSTERED | DbIndex.UNIQUE)), "mpSort")]
        public string PK_mpCzesciOferta
        {
            get { return pK_mpCzesciOferta; }
            set
            {
                pK_mpCzesciOferta = value;
            }
        }



        private string iX_mpCzesciOferta_artId;

        /// <summary>
        /// Status 0 (NONCLUSTERED) makes this a plain single-column index on artId.
        /// </summary>
        [IndexAttributes("IX_mpCzesciOferta_artId", ((int)DbIndex.NONCLUSTERED), "artId")]
        public string IX_mpCzesciOferta_artId
        {
            get { return iX_mpCzesciOferta_artId; }
            set
            {
                iX_mpCzesciOferta_artId = value;
            }
        }

        private string iX_mpCzesciOferta_elId;
        /// <summary>
        /// Status 0 single-column index on elId.
        /// </summary>
        [IndexAttributes("IX_mpCzesciOferta_elId", ((int)DbIndex.NONCLUSTERED), "elId")]
        public string IX_mpCzesciOferta_elId
        {
            get { return iX_mpCzesciOferta_elId; }
            set
            {
                iX_mpCzesciOferta_elId = value;
            }
        }

        private string ix_mpczescioferta_genid;
        /// <summary>
        /// The attribute name is lower-case ix_mpczescioferta_genid while the property is
        /// IX_mpczescioferta_genid. GetIndexes reports the attribute's Nazwa.
        /// </summary>
        [IndexAttributes("ix_mpczescioferta_genid", ((int)DbIndex.NONCLUSTERED), "genid")]

        public string IX_mpczescioferta_genid
        {
            get { return ix_mpczescioferta_genid; }
            set
            {
                ix_mpczescioferta_genid = value;
            }
        }

        private string iX_mpCzesciOferta_mpIndeks;
        /// <summary>
        /// Status 0 index on mpIndeks alone. The composite index below also covers this column, as
        /// its second column.
        /// </summary>
        [IndexAttributes("IX_mpCzesciOferta_mpIndeks", ((int)DbIndex.NONCLUSTERED), "mpIndeks")]
        public string IX_mpCzesciOferta_mpIndeks
        {
            get { return iX_mpCzesciOferta_mpIndeks; }
            set
            {
                iX_mpCzesciOferta_mpIndeks = value;
            }
        }

        private string iX_mpCzesciOferta_mpNazwa;
        /// <summary>
        /// Status 0 index on mpNazwa.
        /// </summary>
        [IndexAttributes("IX_mpCzesciOferta_mpNazwa", ((int)DbIndex.NONCLUSTERED), "mpNazwa")]
        public string IX_mpCzesciOferta_mpNazwa
        {
            get { return iX_mpCzesciOferta_mpNazwa; }
            set
            {
                iX_mpCzesciOferta_mpNazwa = value;
            }
        }

        private string iX_mpCzesciOferta_mpOe;
        /// <summary>
        /// Status 0 index on the column listed as "mpOE".
        /// </summary>
        [IndexAttributes("IX_mpCzesciOferta_mpOe", ((int)DbIndex.NONCLUSTERED), "mpOE")]
        public string IX_mpCzesciOferta_mpOe
        {
            get { return iX_mpCzesciOferta_mpOe; }
            set
            {
                iX_mpCzesciOferta_mpOe = value;
            }
        }

        private string iX_mpCzesciOferta_mpOESort;
        /// <summary>
        /// Status 0 index on mpOESort.
        /// </summary>
        [IndexAttributes("IX_mpCzesciOferta_mpOESort", ((int)DbIndex.NONCLUSTERED), "mpOESort")]
        public string IX_mpCzesciOferta_mpOESort
        {
            get { return iX_mpCzesciOferta_mpOESort; }
            set
            {
                iX_mpCzesciOferta_mpOESort = value;
            }
        }

        private string iX_mpCzesciOferta_mpPelnaNazwa;
        /// <summary>
        /// The index name says mpPelnaNazwa, but the column it lists is mpPrefiksIndeksNazwa.
        /// </summary>
        [IndexAttributes("IX_mpCzesciOferta_mpPelnaNazwa", ((int)DbIndex.NONCLUSTERED), "mpPrefiksIndeksNazwa")]
        public string IX_mpCzesciOferta_mpPelnaNazwa
        {
            get { return iX_mpCzesciOferta_mpPelnaNazwa; }
            set
            {
                iX_mpCzesciOferta_mpPelnaNazwa = value;
            }
        }

        private string iX_mpCzesciOferta_mpPrefiksIndeks;
        /// <summary>
        /// Two column names after the status make one composite index, stored in Kolumny as
        /// mpPrefiks then mpIndeks.
        /// </summary>
        [IndexAttributes("IX_mpCzesciOferta_mpPrefiksIndeks", ((int)DbIndex.NONCLUSTERED), "mpPrefiks", "mpIndeks")]
        public string IX_mpCzesciOferta_mpPrefiksIndeks
        {
            get { return iX_mpCzesciOferta_mpPrefiksIndeks; }
            set
            {
                iX_mpCzesciOferta_mpPrefiksIndeks = value;
            }
        }

        private string iX_mpCzesciOferta_nrMotonet;
        /// <summary>
        /// Status 0 index on mpNrMotonet.
        /// </summary>
        [IndexAttributes("IX_mpCzesciOferta_nrMotonet", ((int)DbIndex.NONCLUSTERED), "mpNrMotonet")]
        public string IX_mpCzesciOferta_nrMotonet
        {
            get { return iX_mpCzesciOferta_nrMotonet; }
            set
            {
                iX_mpCzesciOferta_nrMotonet = value;
            }
        }
    }
}
