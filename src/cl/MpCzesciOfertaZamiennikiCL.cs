/*
 * Parses a two-field row, article id|substitute, into a MpCzesciOfertaZamiennikiCL and returns
 * null when the row has a different field count or the id is not an integer. Through IPolaCL it
 * names MpCzesciOfertaZamienniki as its descriptor and returns the id and the substitute as
 * strings.
 */
using System;
using SelroTro.GeneratorOferty.cl.Interfaces;

namespace SelroTro.GeneratorOferty.cl
{
    public class MpCzesciOfertaZamiennikiCL : IPolaCL
    {
        private int artId;

        public int ArtId
        {
            get { return this.artId; }
            set { this.artId = value; }
        }

        public string MpZamiennik
        {
            get { return this.mpZamiennik; }
            set { this.mpZamiennik = value.Trim(); }
        }
        private string mpZamiennik = "";

        /// <summary>
        /// Example: "123|ABC" gives artId 123 and substitute "ABC"; "123|A|B" has two pipes and
        /// returns null.
        /// </summary>
        static public MpCzesciOfertaZamiennikiCL DajObiekt(string wiersz)
        {
            //Znalezienie odpowiedniej ilości separatorów
            int sep_count = 0;
            foreach (char character in wiersz)
            {
                if (character == '|')
                {
                    sep_count++;
                }
            }

            //Podział nie zgadza się z ilościa pol w tabeli 
            if (2 != (sep_count + 1))
            {
                return null;
            }


            MpCzesciOfertaZamiennikiCL zamiennik = new MpCzesciOfertaZamiennikiCL();
            string[] tabZamiennika = wiersz.Split('|');

            if (!int.TryParse(tabZamiennika[0], out zamiennik.artId)) return null;
            // Written to the field directly, so the setter's Trim is skipped and surrounding
            // spaces stay.
            zamiennik.mpZamiennik = tabZamiennika[1];

            return zamiennik;
        }

        public Type DajTypOpisujacy()
        {
            return typeof(MpCzesciOfertaZamienniki);
        }

        public ColumnInfo DajObiektOpisujacy()
        {
            return new MpCzesciOfertaZamienniki();
        }

        public string[] DajWartosciPol()
        {
            return new string[] { ArtId.ToString(), MpZamiennik };
        }
    }
}
