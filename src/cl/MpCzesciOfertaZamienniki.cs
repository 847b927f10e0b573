/*
 * Data object for mpCzesciOfertaZamienniki rows, linking an artId to one mpZamiennik string. Each
 * property change sets IsDirty, and two nonclustered index carriers cover the two columns.
 */
using System;
using SelroTro.GeneratorOferty.cl.Interfaces;

namespace SelroTro.GeneratorOferty.cl
{
    [Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:DataObjects")]
    [System.Xml.Serialization.XmlRoot(Namespace = "urn:DataObjects")]
    public class MpCzesciOfertaZamienniki : ColumnInfo
    {
        private int artId=0;
        private string mpZamiennik = "";

        /// <summary>
        /// Both columns are optional, and neither index here is flagged UNIQUE. This metadata
        /// therefore does not forbid several mpZamiennik rows for the same artId.
        /// </summary>
        [ColumnAttributes("artId", false, "int")]
        public int ArtId
        {
            get { return artId; }
            set
            {
                if (value != artId)
                {
                    artId = value;
                    IsDirty = true;
                }
            }
        }
        [ColumnAttributes("mpZamiennik", false, "string")]
        public string MpZamiennik
        {
            get { return mpZamiennik; }
            set
            {
                // The trimmed value is both compared and stored, so " X1 " over a stored "X1"
                // counts as no change.
                string ts = value.Trim();
                if (ts != mpZamiennik)
                {
                    mpZamiennik = ts;
                    IsDirty = true;
                }
            }
        }
        private string ix_mpCzesciOfertaZamienniki_artId;

        /// <summary>
        /// The attribute names start with lower-case ix_ while the properties use IX_. GetIndexes
        /// reports the attribute's Nazwa.
        /// </summary>
        [IndexAttributes("ix_mpCzesciOfertaZamienniki_artId", ((int)DbIndex.NONCLUSTERED), "artId")]
        public string IX_mpCzesciOfertaZamienniki_artId
        {
            get { return ix_mpCzesciOfertaZamienniki_artId; }
            set
            {
                ix_mpCzesciOfertaZamienniki_artId = value;
            }
        }

        private string ix_mpCzesciOfertaZamienniki_mpZamiennik;

        [IndexAttributes("ix_mpCzesciOfertaZamienniki_mpZamiennik", ((int)DbIndex.NONCLUSTERED), "mpZamiennik")]
        public string IX_mpCzesciOfertaZamienniki_mpZamiennik
        {
            get { return ix_mpCzesciOfertaZamienniki_mpZamiennik; }
            set
            {
                ix_mpCzesciOfertaZamienniki_mpZamiennik = value;
            }
        }
    }
}
