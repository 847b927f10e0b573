/*
 * Parses a two-field row, id|name, into a TdGenericIdCL and returns null when the pipe count is
 * not exactly one or the id is not an integer. Through IPolaCL it names TdGenericId as its
 * descriptor and returns the id and the name as strings, in that order.
 */
using System;
using SelroTro.GeneratorOferty.cl.Interfaces;

namespace SelroTro.GeneratorOferty.cl
{
    public class TdGenericIdCL : IPolaCL
    {
        public int GenId
        {
            get { return this.genId; }
            set { this.genId = value; }
        }

        private string genNazwa = "";

        public string GenNazwa
        {
            get { return this.genNazwa; }
            set { this.genNazwa = value.Trim(); }
        }

        private int genId;

        static public TdGenericIdCL DajObiekt(string wiersz)
        {
            int sep_count = 0;
            foreach (char character in wiersz)
            {
                if (character == '|')
                {
                    sep_count++;
                }
            }

            // Example: "7|ABC" passes with GenId 7; a row with no pipe or with two pipes returns
            // null.
            if ((sep_count + 1) != 2)//w klasie tdGenericid jest 2 poli)
            {
                return null;
            }
            string[] tabObjektuID = wiersz.Split('|');
            TdGenericIdCL id = new TdGenericIdCL();
            if (!int.TryParse(tabObjektuID[0], out id.genId)) return null;
            // Written to the field directly, so the name keeps any surrounding spaces that the
            // GenNazwa setter would trim.
            id.genNazwa = tabObjektuID[1];
            return id;
        }

        public Type DajTypOpisujacy()
        {
            return typeof(TdGenericId);
        }

        public ColumnInfo DajObiektOpisujacy()
        {
            return new TdGenericId();
        }

        public string[] DajWartosciPol()
        {
            return new string[] { GenId.ToString(), GenNazwa };
        }
    }
}
