using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SelroTro.GeneratorOferty
{
    /// <summary>
    /// Klasa przechowuje konfiguracje programu GeneratorOferty
    /// </summary>
    [System.Xml.Serialization.XmlRoot("Config", Namespace="SelroTro", IsNullable=false)]
    public class GeneratorOfertyConf
    {
        private string waluta;              //waluta w ktorej bedzie tworzona oferta
        private string sciezka;             //adres pliku html z lista cen
        private bool czyOferowane;          //oferowac produkty mozliwe do zamowienia
        private bool czyCalaOferta;         //oferowac produkty ktorych nie ma
        private bool czyWybranaFilia;       //czy ograniczyc wybor do jednej filii
        /// <summary>
        /// Defaults to 0 when the file has no NrFilii element, and the flags default to false.
        /// </summary>
        private int nrFilii;                //nr filii
        private string prefiksy;            //do jakich prefiksow ograniczyc wybór produktów
        private bool czyWybranePrefiksy;    //czy wybrano produkty tylko dla wybranych prefiksow
        private bool baza_csv;              //czy wczytac bazyc csv
        private static string haslo = "<HASLO>";

        /// <summary>
        /// Symbol waluty w ktorej bedzie tworzona
        /// </summary>
        [XmlElement(ElementName = "Waluta")]
        public string Waluta
        {
            get { return this.waluta; }
            set { this.waluta = value; }
        }

        /// <summary>
        /// Sciezka do pliku z lista
        /// </summary>
        [XmlElement(ElementName = "Sciezka")]
        public string Sciezka
        {
            get { return sciezka; }
            set { sciezka = value; }
        }

        /// <summary>
        /// Czy oferowac produkty mozliwe do zamowienia
        /// </summary>
        [XmlElement(ElementName = "CzyOferowane")]
        public bool CzyOferowane
        {
            get { return this.czyOferowane; }
            set { this.czyOferowane = value; }
        }

        /// <summary>
        /// Czy oferowac produkty ktorych nie ma w magazynie
        /// </summary>
        [XmlElement(ElementName = "CzyCalaOferta")]
        public bool CzyCalaOferta
        {
            get { return this.czyCalaOferta; }
            set { this.czyCalaOferta = value; }
        }

        /// <summary>
        /// Czy wybrano filie wg ktorej bedzie sprawdzana dostepnosc produktow
        /// </summary>
        [XmlElement(ElementName = "CzyWybranaFilia")]
        public bool CzyWybranaFilia
        {
            get { return this.czyWybranaFilia; }
            set { this.czyWybranaFilia = value; }
        }

        /// <summary>
        /// Numer filii, dla ktorej bedzie wyswietlana dostepnosc
        /// </summary>
        [XmlElement(ElementName = "NrFilii")]
        public int NrFilii
        {
            get { return this.nrFilii; }
            set { this.nrFilii = value; }
        }

        /// <summary>
        /// Lista prefiksow ograniczajacych oferte do danych produktow
        /// </summary>
        [XmlElement(ElementName = "Prefiksy")]
        public string Prefiksy
        {
            get { return this.prefiksy; }
            set { this.prefiksy = value; }
        }

        /// <summary>
        /// Czy wybrano ograniczenie do prefiksow
        /// </summary>
        [XmlElement(ElementName = "CzyWybranePrefiksy")]
        public bool CzyWybranePrefiksy
        {
            get { return this.czyWybranePrefiksy; }
            set { this.czyWybranePrefiksy = value; }
        }

        /// <summary>
        /// Numer prefiksow na liscie
        /// </summary>
        [XmlElement(ElementName = "NrPrefiksow")]
        public int NrPrefiksow
        {
            get { return this.nrPrefiksow; }
            set { this.nrPrefiksow = value; }
        }

        /// <summary>
        /// Stays -1 when the file has no NrPrefiksow element, because XmlSerializer builds the
        /// object through the parameterless constructor and leaves missing elements untouched.
        /// </summary>
        private int nrPrefiksow = -1;

        /// <summary>
        /// Informacja, czy laczyc sie z baza lokalna zapisana w pliku .sqlite czy wczytac z pliku .csv
        /// </summary>
        [XmlElement(ElementName = "BazaCzyCSV")]
        public bool BazaCzyCSV
        {
            get { return this.baza_csv; }
            set { this.baza_csv = value; }
        }

        /// <summary>
        /// Czy ofertowac artykuly z filii nadrzednej
        /// </summary>
        [XmlElement(ElementName = "CzyOferowaneArtykul")]
        public bool CzyOferowaneArtykul { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public GeneratorOfertyConf()
        {
        }

        /// <summary>
        /// Sprawdza poprawnosc wpisanych danych
        /// </summary>
        /// <returns>TRUE - dane sa poprawne, FALSE - bledne</returns>
        public bool CzyPoprawne()
        {
            string problemy = string.Empty;
            // Runs the same checks and drops the list of problems.
            return CzyPoprawne(out problemy);
        }

        /// <summary>
        /// Sprawdza poprawnosc wpisanych danych
        /// </summary>
        /// <returns>TRUE - dane sa poprawne, FALSE - bledne</returns>
        public bool CzyPoprawne(out string problemy)
        {
            problemy = string.Empty;

            // The currency symbol must be exactly 3 characters long, so null, empty or longer
            // values are all reported.
            if (this.Waluta == null || this.Waluta.Length != 3)
            {
                problemy += " - Nieprawidłowy symbol waluty " + Environment.NewLine;
            }

            
            //sprawdzenie prefiksow
            string[] lista = (this.Prefiksy ?? string.Empty).Split('|');

            // Each entry between '|' signs may have at most 3 characters, so "AB|CDE" passes and
            // "AB|CDEF" fails. Empty entries such as those in "A||B" pass.
            foreach (string p in lista)
            {
                if (p.Length > 3)
                {
                    problemy += " - Błąd w liscie prefiksów " + Environment.NewLine;
                    // Stops at the first bad prefix so the message is added only once, however
                    // many entries are too long.
                    break;
                }
            }

            // The data is valid only when no message was collected.
            if (problemy == string.Empty) return true;
            return false;
        }

        /// <summary>
        /// Zapis klasy do pliku w formacie xml
        /// </summary>
        /// <param name="plik">Sciezka do pliku</param>
        /// <returns>TRUE - zapisano FALSE - nie zapisano</returns>
        public bool Zapisz(string plik)
        {
            try
            {
                // XmlSerializer needs the public parameterless constructor and writes every public
                // property with its XmlElement name.
                XmlSerializer xs = new XmlSerializer(typeof(GeneratorOfertyConf));
                // StreamWriter creates the file or overwrites an existing one.
                using (TextWriter tw = new StreamWriter(plik))
                {
                    xs.Serialize(tw, this);
                    tw.Close();
                }
            }
            catch (Exception)
            {
                // Any failure, such as a bad path or missing access, is reported only as false,
                // with no details.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tworzy nowa klase konfiguracyjna na podstawie pliku w formacie xml
        /// </summary>
        /// <param name="plik">Sciezka do pliku</param>
        /// <returns>Klasa konfiguracyjna</returns>
        static public GeneratorOfertyConf Czytaj(string plik)
        {
            GeneratorOfertyConf go;
            
            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(GeneratorOfertyConf));
                using (TextReader textReader = new StreamReader(plik))
                {
                    XmlReaderSettings ustawienia = new XmlReaderSettings();
                    // A file that contains a DOCTYPE declaration makes the reader throw, so Czytaj
                    // returns null for it.
                    ustawienia.DtdProcessing = DtdProcessing.Prohibit;
                    // No external resources are resolved while reading.
                    ustawienia.XmlResolver = null;
                    go = (GeneratorOfertyConf)deserializer.Deserialize(XmlReader.Create(textReader, ustawienia));
                    textReader.Close();
                }
            }
            catch (Exception)
            {
                // A missing file, unreadable XML or a wrong root element all give null, so callers
                // must check for null before use.
                return null;
            }


            return go;
        }
    }
}
