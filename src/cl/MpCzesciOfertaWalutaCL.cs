/*
 * A currency record with symbol, name and offer date. Through IPolaCL it names
 * MpCzesciOfertaWaluta as its descriptor and returns its values as strings; the string setters
 * trim and throw on null.
 */
using System;
using SelroTro.GeneratorOferty.cl.Interfaces;

namespace SelroTro.GeneratorOferty.cl
{
    public class MpCzesciOfertaWalutaCL : IPolaCL
    {
        public string WalutaSymbol
        {
            get { return this.walutaSymbol; }
            set { this.walutaSymbol = value.Trim(); }
        }
        private string walutaSymbol = "";

        public string WalutaNazwa
        {
            get { return this.walutaNazwa; }
            set { this.walutaNazwa = value.Trim(); }
        }
        private string walutaNazwa = "";

        public DateTime OfertaDataWyst
        {
            get { return this.ofertaDataWyst; }
            set { this.ofertaDataWyst = value; }
        }
        /// <summary>
        /// Unless set, the date is the moment the object was created.
        /// </summary>
        private DateTime ofertaDataWyst = DateTime.Now;

        public Type DajTypOpisujacy()
        {
            return typeof(MpCzesciOfertaWaluta);
        }

        public ColumnInfo DajObiektOpisujacy()
        {
            return new MpCzesciOfertaWaluta();
        }

        public string[] DajWartosciPol()
        {
            // DateTime.ToString() writes the date in the current culture's format.
            return new string[] { WalutaSymbol, WalutaNazwa, OfertaDataWyst.ToString() };
        }
    }
}
