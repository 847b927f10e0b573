// Stand-in for the SelroTro host: the base form of its modules. The host program that lists, installs and
// starts modules cannot be had; this holds only the members the module sets and reads.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.ModulBazowy
{
    public class FmModulBazowy : Form
    {
        public String Nazwa { get; set; }
        public String Opis { get; set; }
        public String Wersja { get; set; }
        public String TypModulu { get; set; }
        public Boolean Instalacja { get; set; }
        public Image Ikona { get; set; }

        /// <summary>
        /// The host's icons by name. The stand-in has no art: "Raport" is a blank 16x16 placeholder.
        /// </summary>
        public Dictionary<String, Image> ListaIkon { get; } = new Dictionary<String, Image> { { "Raport", new Bitmap(16, 16) } };
    }
}
