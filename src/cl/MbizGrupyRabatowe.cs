/*
 * Data object for mbizGrupyRabatowe rows. Each property carries a column descriptor and raises
 * IsDirty only on a real change. Two string properties exist to carry index metadata for
 * ColumnInfo.GetIndexes. The class is XML-serializable in the urn:DataObjects namespace.
 */
using System;
using System.Xml.Serialization;

namespace SelroTro.GeneratorOferty.cl
{
    [Serializable]
    [XmlType(Namespace = "urn:DataObjects")]
    [XmlRoot(Namespace = "urn:DataObjects")]
    public class MbizGrupyRabatowe : ColumnInfo
    {
        private int rabatId;
        private string rabatNazwa = "";
        private decimal rabatProcent;

        /// <summary>
        /// rabatId is marked required and is the single key column of the clustered unique index
        /// declared below.
        /// </summary>
        [ColumnAttributes("rabatId", true, "int")]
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

        [ColumnAttributes("rabatNazwa", true, "string")]
        public string RabatNazwa
        {
            get { return rabatNazwa; }
            set
            {
                // Trimming happens before the comparison, so setting " A " when the field holds
                // "A" leaves IsDirty unchanged. A null value throws from Trim before any state
                // changes.
                string ts = value.Trim();
                if (ts != rabatNazwa)
                {
                    rabatNazwa = ts;
                    IsDirty = true;
                }
            }
        }

        [ColumnAttributes("rabatProcent", true, "decimal")]
        public decimal RabatProcent
        {
            get { return rabatProcent; }
            set
            {
                if (value != rabatProcent)
                {
                    rabatProcent = value;
                    IsDirty = true;
                }
            }
        }


        private string pK_mbizGrupyRabatowe;

        /// <summary>
        /// This property only carries index metadata for the mapping layer. Its string value is
        /// never read.
        /// </summary>
        [IndexAttributes("PK_mbizGrupyRabatowe", ((int)(DbIndex.CLUSTERED | DbIndex.UNIQUE)), "rabatId")]
        public string PK_mbizGrupyRabatowe
        {
            get
            {
                return pK_mbizGrupyRabatowe;
            }
            set
            {
                pK_mbizGrupyRabatowe = value;            
            }
        }

        private string iX_mbizGrupyRabatowe_nazwa;

        /// <summary>
        /// NONCLUSTERED is 0, so Status holds 0 for this single-column index on rabatNazwa.
        /// </summary>
        [IndexAttributes("IX_mbizGrupyRabatowe_nazwa", ((int)DbIndex.NONCLUSTERED),  "rabatNazwa")]
        public string IX_mbizGrupyRabatowe_nazwa
        {
            get { return iX_mbizGrupyRabatowe_nazwa; }
            set { iX_mbizGrupyRabatowe_nazwa = value; }
        }
    }
}
