// Stand-in for the SelroTro host program: it starts the module the way the host does and no more. Run it
// with the working folder holding dane/ (the stand-ins' data).
//   SelroTroHost.exe                       the module's window
//   SelroTroHost.exe oferta <GOKonfig.xml>  the unattended run that "Zapisz Konfigurację" prepares
//   SelroTroHost.exe cennik <idKontrahenta> <nrMagazynu> <waluta> <nazwaKontrahenta> <katalog>
//                           <oferowane T|N> <niezerowe T|N> [prefiks|prefiks...]    cennikSkr.csv
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SelroTro.GeneratorOferty;
using SelroTro.Ogolne;

namespace SelroTroHost
{
    static class Program
    {
        [STAThread]
        static Int32 Main(String[] args)
        {
            if (args.Length == 0)
            {
                Application.Run(new FmGeneratorOferty());
                return 0;
            }
            if (args[0] == "oferta" && args.Length == 2)
            {
                GeneratorOfertyConf conf = GeneratorOfertyConf.Czytaj(args[1]);
                if (conf == null)
                {
                    Console.Error.WriteLine("Nie udało się odczytać konfiguracji z pliku " + args[1]);
                    return 1;
                }
                new SQLiExport().GenerujOferte(conf, new BackgroundWorker(), new DoWorkEventArgs(null));
                return 0;
            }
            if (args[0] == "cennik" && (args.Length == 8 || args.Length == 9))
            {
                SQLiExport sql = new SQLiExport();
                sql.WyrazZainteresowanie(new ObserwatorKonsoli());
                String[] prefiksy = args.Length == 9 ? args[8].Split('|') : new String[0];
                sql.GenerujArtykulyExportSkr(Int32.Parse(args[1]), Int32.Parse(args[2]), prefiksy, args[6] == "T", args[7] == "T",
                    args[3], args[4], args[5], new BackgroundWorker(), new DoWorkEventArgs(null));
                return 0;
            }
            Console.Error.WriteLine("Użycie: SelroTroHost.exe [oferta <GOKonfig.xml> | cennik <idKontrahenta> <nrMagazynu> <waluta> <nazwaKontrahenta> <katalog> <oferowane T|N> <niezerowe T|N> [prefiks|prefiks...]]");
            return 2;
        }
    }

    class ObserwatorKonsoli : IObserwator
    {
        public void Powiadom(String info)
        {
            Console.WriteLine(info);
        }
    }
}
