using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

// The module and the stand-ins use the current folder, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeneratorOferty.Tests
{
    /// <summary>
    /// A working folder of one test: a temporary folder holding a copy of stubs/dane in dane/ and an empty
    /// export folder, made the current folder for the test's time.
    /// </summary>
    sealed class FolderRoboczy : IDisposable
    {
        private readonly String poprzedni = Environment.CurrentDirectory;

        public String Sciezka { get; }
        public String Oferta { get; }

        public FolderRoboczy()
        {
            Sciezka = Path.Combine(Path.GetTempPath(), "genof_" + Guid.NewGuid().ToString("N"));
            Oferta = Path.Combine(Sciezka, "oferta");
            Directory.CreateDirectory(Path.Combine(Sciezka, "dane"));
            Directory.CreateDirectory(Oferta);
            foreach (String plik in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dane")))
                File.Copy(plik, Path.Combine(Sciezka, "dane", Path.GetFileName(plik)));
            Environment.CurrentDirectory = Sciezka;
        }

        public void Dane(String plik, params String[] wiersze)
        {
            File.WriteAllLines(Path.Combine(Sciezka, "dane", plik), wiersze);
        }

        public String Plik(String nazwa)
        {
            return Path.Combine(Oferta, nazwa);
        }

        /// <summary>
        /// The rows of a query on a database packed in one of the offer's archives, each value as text.
        /// </summary>
        public List<String[]> Wiersze(String archiwum, String baza, String sql)
        {
            String katalog = Path.Combine(Sciezka, "rozpakowane");
            using (ZipFile zip = ZipFile.Read(Plik(archiwum)))
                zip[baza].Extract(katalog, ExtractExistingFileAction.OverwriteSilently);
            return Zapytanie(Path.Combine(katalog, baza), sql);
        }

        public static List<String[]> Zapytanie(String plikBazy, String sql)
        {
            List<String[]> wynik = new List<String[]>();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + plikBazy))
            {
                conn.Open();
                using (SQLiteDataReader r = new SQLiteCommand(sql, conn).ExecuteReader())
                    while (r.Read())
                        wynik.Add(Enumerable.Range(0, r.FieldCount).Select(i => Convert.ToString(r.GetValue(i), System.Globalization.CultureInfo.InvariantCulture)).ToArray());
            }
            return wynik;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = poprzedni;
            try { Directory.Delete(Sciezka, true); } catch (IOException) { }
        }
    }

    static class Host
    {
        /// <summary>
        /// Runs the start, SelroTroHost.exe, in the current folder as a user does; gives its exit code
        /// and what it wrote.
        /// </summary>
        public static Int32 Uruchom(out String wyjscie, params String[] argumenty)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono")
            {
                Arguments = String.Join(" ", new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SelroTroHost.exe") }
                    .Concat(argumenty).Select(a => "\"" + a.Replace("\"", "\\\"") + "\"")),
                WorkingDirectory = Environment.CurrentDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process p = Process.Start(start))
            {
                wyjscie = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(120000));
                return p.ExitCode;
            }
        }
    }

    static class Okno
    {
        /// <summary>
        /// Shows a form as the host does, with the Windows Forms synchronization context, so that the
        /// background worker reports back on this thread.
        /// </summary>
        public static T Pokaz<T>(T forma) where T : Form
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            forma.Show();
            Application.DoEvents();
            return forma;
        }

        public static T Kontrolka<T>(Control rodzic, String nazwa) where T : Control
        {
            return (T)rodzic.Controls.Find(nazwa, true).Single();
        }

        public static void Czekaj(Func<Boolean> warunek)
        {
            DateTime koniec = DateTime.Now.AddSeconds(60);
            while (!warunek())
            {
                if (DateTime.Now > koniec) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
