/*
 * Parses a two-field row, id|name, into a SlMarkaCL and returns null when the pipe count is not
 * exactly one or the id is not an integer. Through IPolaCL it names SlMarka as its descriptor and
 * returns the id and the name as strings, in that order.
 */
using System;
using SelroTro.GeneratorOferty.cl.Interfaces;

namespace SelroTro.GeneratorOferty.cl
{
    public class SlMarkaCL : IPolaCL
    {
        private int mId;

        public int MId
        {
            get { return this.mId; }
            set { this.mId = value; }
        }

        public string MNazwa
        {
            get { return this.mNazwa; }
            set { this.mNazwa = value.Trim(); }
        }
        private string mNazwa = "";

        static public SlMarkaCL DajObiekt(string wiersz)
        {
            int sep_count = 0;
            foreach (char character in wiersz)
            {
                if (character == '|')
                {
                    sep_count++;
                }
            }

            // Example: "5|ABC" has one pipe and passes; "5" or "5|A|B" returns null.
            if ((sep_count + 1) != 2)//w klasie SlMarka jest 2 pola
            {
                return null;
            }
            string[] tabMarki = wiersz.Split('|');
            SlMarkaCL marka = new SlMarkaCL();
            if (!int.TryParse(tabMarki[0], out marka.mId)) return null;
            // Assigned to the field, not the property, so the name is stored untrimmed.
            marka.mNazwa = tabMarki[1];
            return marka;
        }

        public Type DajTypOpisujacy()
        {
            return typeof(SlMarka);
        }

        public ColumnInfo DajObiektOpisujacy()
        {
            return new SlMarka();
        }

        public string[] DajWartosciPol()
        {
            return new string[] { MId.ToString(), MNazwa };
        }
    }
}
