/*
 * Data object for mpCzesciOfertaCeny rows holding artId, mpCenaNetto and mpStan. Each setter
 * tracks changes, and the class has one index carrier.
 */
using System;
using SelroTro.GeneratorOferty.cl.Interfaces;

namespace SelroTro.GeneratorOferty.cl
{
    [Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "urn:DataObjects")]
    [System.Xml.Serialization.XmlRoot(Namespace = "urn:DataObjects")]
    public class MpCzesciOfertaCeny : ColumnInfo
    {
        private int artId=0;
        private decimal mpCenaNetto=0;
        private int mpStan=0;

        /// <summary>
        /// artId is the only required column and the sole key of PK_mpCzesciOfertaCeny below.
        /// </summary>
        [ColumnAttributes("artId", true, "int")]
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

        [ColumnAttributes("mpCenaNetto", false, "decimal")]
        public decimal MpCenaNetto
        {
            get { return mpCenaNetto; }
            set
            {
                // Decimal equality ignores trailing zeros, so assigning 10.0m over a stored 10m
                // does not mark the object dirty.
                if (value != mpCenaNetto)
                {
                    mpCenaNetto = value;
                    IsDirty = true;
                }
            }
        }

        [ColumnAttributes("mpStan", false, "Int16")]
        public int MpStan
        {
            get { return mpStan; }
            set
            {
                if (value != mpStan)
                {
                    mpStan = value;
                    IsDirty = true;
                }
            }
        }

        private string pK_mpCzesciOfertaCeny;
        /// <summary>
        /// Status is 2, UNIQUE without the CLUSTERED bit, unlike PK_mpCzesciOferta which carries
        /// 18.
        /// </summary>
        [IndexAttributes("PK_mpCzesciOfertaCeny",  ((int)DbIndex.UNIQUE), "artId")]
        public string PK_mpCzesciOfertaCeny
        {
            get { return pK_mpCzesciOfertaCeny; }
            set
            {
                pK_mpCzesciOfertaCeny = value;
            }
        }
    }
}
