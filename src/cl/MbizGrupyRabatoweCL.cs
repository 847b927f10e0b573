using System;
using System.Data.SqlClient;
using SelroTro.GeneratorOferty.cl;
using SelroTro.GeneratorOferty.cl.Interfaces;

namespace SelroTro.GeneratorOferty.cl
{
    /// <summary>
    /// Flat, change-untracked form of a discount group, built from one pipe-separated row and
    /// turned back into three strings.
    /// </summary>
    public class MbizGrupyRabatoweCL : IPolaCL
    {
        private int rabatId;
        private string rabatNazwa = "";
        private decimal rabatProcent;

        public  int RabatId
        {
            get { return rabatId; }
            set { rabatId = value; }
        }

        public string RabatNazwa        {
            get { return rabatNazwa; }
            set { rabatNazwa = value.Trim(); }
        }

        public  decimal RabatProcent
        {
            get { return rabatProcent; }
            set { rabatProcent = value; }
        }


        /// <summary>
        /// Metoda wyszukuje obiekt na bazie opisu "pakietu" otrzymanego z generatora interfejsow danych (GenieCL)
        /// </summary>
        /// <param name="wiersz"></param>
        /// <returns></returns>
        public static MbizGrupyRabatoweCL DajObiekt(string wiersz)
        {

            // Counts separators first, because Split alone would not reject rows with extra
            // fields.
            int sep_count = 0;
            foreach (char character in wiersz)
            {
                if (character == '|') sep_count++;
            }
            // Exactly two pipes, so three fields, are accepted. "5|Gold|12,5" passes, while
            // "5|Gold" and "5|Gold|12|x" return null. A null row throws in the loop.
            if (3 != (sep_count + 1)) return null;//brak "mistrzowskiej" struktury

            MbizGrupyRabatoweCL grupa = new MbizGrupyRabatoweCL();
            string[] wydzielone = wiersz.Split('|');
            // The id and percentage are parsed straight into the private fields; the name goes
            // through the property setter, which trims it.
            if (!int.TryParse(wydzielone[0], out grupa.rabatId))
            {
                return null;//obiekt klucza sie niepowiodl
            }
            grupa.RabatNazwa = wydzielone[1];
            // A bad or empty percentage does not reject the row. It becomes 0. Parsing uses the
            // current culture's decimal separator.
            if (!decimal.TryParse(wydzielone[2], out grupa.rabatProcent))
            {
                grupa.rabatProcent = 0;
            }
            return grupa;
        }

        public Type DajTypOpisujacy()
        {
            return typeof(MbizGrupyRabatowe);
        }
        public ColumnInfo DajObiektOpisujacy()
        {
            return new MbizGrupyRabatowe();
        }
        /// <summary>
        /// Field order matches DajObiekt (id, name, percent). The decimal uses current-culture
        /// formatting, so the result parses back only under the same culture.
        /// </summary>
        public string[] DajWartosciPol()
        {
            string[] zwrot = new string[3];
            zwrot[0] = this.RabatId.ToString();
            zwrot[1] = this.RabatNazwa;
            zwrot[2] = this.RabatProcent.ToString();
            return zwrot;
        }
    }
}
