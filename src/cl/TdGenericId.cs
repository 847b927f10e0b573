/*
 * Data object with a required genId and a required trimmed genNazwa. Each setter tracks changes,
 * and the class carries one index descriptor.
 */
using System;
using SelroTro.GeneratorOferty.cl.Interfaces;

namespace SelroTro.GeneratorOferty.cl
{
    [Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:DataObjects")]
    [System.Xml.Serialization.XmlRoot(Namespace = "urn:DataObjects")]
    public class TdGenericId : ColumnInfo
    {
        private int genId;
        private string genNazwa = "";

        [ColumnAttributes("genId", true, "int")]
        public int GenId
        {
            get { return genId; }
            set
            {
                if (value != genId)
                {
                    genId = value;
                    IsDirty = true;
                }
            }
        }
        [ColumnAttributes("genNazwa", true, "string")]
        public string GenNazwa
        {
            get { return genNazwa; }
            set
            {
                // Trim happens before the comparison, so whitespace-only differences never mark
                // the object dirty.
                string ts = value.Trim();
                if (ts != genNazwa)
                {
                    genNazwa = ts;
                    IsDirty = true;
                }
            }
        }



        private string pk_tdgenericid;

        /// <summary>
        /// Status is 0: NONCLUSTERED, with neither the UNIQUE nor the PRIMARY_KEY bit, on the
        /// single column genId.
        /// </summary>
        [IndexAttributes("pk_tdgenericid", ((int)DbIndex.NONCLUSTERED), "genId")]
        public string PK_tdgenericid
        {
            get { return pk_tdgenericid; }
            set
            {
                pk_tdgenericid = value;
            }
        }
    }
}
