/*
 * A plain prefix record (prefix, mark id, mark name) with no parser; through IPolaCL it names
 * MpCzesciOfertaPrefiks as its descriptor. The string setters trim, so assigning null throws, and
 * DajWartosciPol returns the values in the order prefix, id, name.
 */
using System;
using SelroTro.GeneratorOferty.cl.Interfaces;

namespace SelroTro.GeneratorOferty.cl
{
    public class MpCzesciOfertaPrefiksCL : IPolaCL
    {
        public string MpPrefiks
        {
            get { return this.mpPrefiks; }
            set { this.mpPrefiks = value.Trim(); }
        }
        private string mpPrefiks = "";

        private int mId;

        public int MId
        {
            get { return this.mId; }
            set { this.mId = value; }
        }

        public string Mnazwa
        {
            get { return this.mnazwa; }
            set { this.mnazwa = value.Trim(); }
        }
        private string mnazwa = "";

        public Type DajTypOpisujacy()
        {
            return typeof(MpCzesciOfertaPrefiks);
        }

        public ColumnInfo DajObiektOpisujacy()
        {
            return new MpCzesciOfertaPrefiks();
        }

        public string[] DajWartosciPol()
        {
           return new string[] { MpPrefiks,  MId.ToString(), Mnazwa };
        }
    }
}
