// Stand-in for the SelroTro host: its message boxes. The host's dictionary of numbered texts cannot be
// had, so a warning shows the text's number.
using System;
using System.Windows.Forms;

namespace SelroTro.FormatkiOgolne
{
    public static class Teksty
    {
        public static void Uwaga(Int32 nrTekstu)
        {
            MessageBox.Show("Tekst nr " + nrTekstu, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Blad(String tekst)
        {
            MessageBox.Show(tekst, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
