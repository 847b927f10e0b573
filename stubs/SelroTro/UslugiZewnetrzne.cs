// Stand-in for the SelroTro host: the client of the supplier's web service. The service cannot be had;
// its answers come from stany_dostawcy.txt (nrMotonet|stan|elid|mid|genid) and dostawca.txt.
using System;
using System.IO;
using System.Linq;

namespace SelroTro.UslugiZewnetrzne
{
    public class CLKontrahentWMP
    {
        public String TowarMp { get; set; }
    }

    public class CLDostawcaMP
    {
        public CLDostawcaMP(String ws1, String ws2, String nrFiks, String nrMotonet, String pin)
        {
        }

        /// <summary>
        /// The supplier's stock lines; null when the service gives none (no stany_dostawcy.txt).
        /// </summary>
        public String[] ZwrocStany()
        {
            String sciezka = Dane.Sciezka("stany_dostawcy.txt");
            if (!File.Exists(sciezka)) return null;
            return File.ReadAllLines(sciezka).Where(l => l.Trim() != "").ToArray();
        }

        public CLKontrahentWMP ZwrocInformacjieOKontrahencieObj()
        {
            return new CLKontrahentWMP { TowarMp = Dane.Wiersze("dostawca.txt")[0][5] };
        }
    }
}
