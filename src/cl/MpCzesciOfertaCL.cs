/*
 * Turns one pipe-delimited row into a part record. Three values, elId, mId and genid, do not come
 * from the row but from an ArtykulMP dictionary looked up by the part's MpNrMotonet, and they fall
 * back to 0. Any numeric field that fails to parse makes DajObiekt return null. Through IPolaCL
 * the record names MpCzesciOferta as its descriptor and returns its values as strings in a fixed
 * order. Two comparers sort records by MpNazwa or MpOE.
 */
using System;
using System.Collections.Generic;
using SelroTro.GeneratorOferty.cl.Interfaces;
using static SelroTro.GeneratorOferty.SQLiExport;

namespace SelroTro.GeneratorOferty.cl
{
	/// <summary>
	/// Porównuje obiekty MpCzesciOfertaCL po polu MpNazwa
	/// </summary>
	public class PorownanieMpCzesciOfertaCL_MpNazwa : IComparer<MpCzesciOfertaCL>
	{
		/// <summary>
		/// The string setters trim and so throw on null, which keeps MpNazwa non-null;
		/// string.CompareTo compares by the current culture.
		/// </summary>
		public int Compare(MpCzesciOfertaCL x, MpCzesciOfertaCL y)
		{
			return x.MpNazwa.CompareTo(y.MpNazwa);
		}
	}

	/// <summary>
	/// Porównuje obiekty MpCzesciOfertaCL po polu MpOE
	/// </summary>
	public class PorownanieMpCzesciOfertaCL_MpOE : IComparer<MpCzesciOfertaCL>
	{
		/// <summary>
		/// Same rules as the MpNazwa comparer: MpOE is never null and is compared by the current
		/// culture.
		/// </summary>
		public int Compare(MpCzesciOfertaCL x, MpCzesciOfertaCL y)
		{
			return x.MpOE.CompareTo(y.MpOE);
		}
	}

	/// <summary>
	/// One part row. Every string setter trims, and every string field starts as "", so none of
	/// them is null.
	/// </summary>
	public class MpCzesciOfertaCL : IPolaCL
	{
		public int ArtId
		{
			get { return this.artId; }
			set { this.artId = value; }
		}
		private int artId;

		public int ElId
		{
			get { return this.elId; }
			set { this.elId = value; }
		}
		private int elId;

		public string MpNazwa
		{
			get { return this.mpNazwa; }
			set { this.mpNazwa = value.Trim(); }
		}
		private string mpNazwa = "";

		public string MpOpis
		{
			get { return this.mpOpis; }
			set { this.mpOpis = value.Trim(); }
		}
		private string mpOpis = "";

		public string MpPrefiks
		{
			get { return this.mpPrefiks; }
			set { this.mpPrefiks = value.Trim(); }
		}
		private string mpPrefiks = "";

		public string MpIndeks
		{
			get { return this.mpIndeks; }
			set { this.mpIndeks = value.Trim(); }
		}
		private string mpIndeks = "";

		public string MpNrMotonet
		{
			get { return this.mpNrMotonet; }
			set { this.mpNrMotonet = value.Trim(); }
		}
		private string mpNrMotonet = "";

		public int MpIloscSpr
		{
			get { return this.mpIloscSpr; }
			set { this.mpIloscSpr = value; }
		}
		private int mpIloscSpr;

		public int MpJednMiary
		{
			get { return this.mpJednMiary; }
			set { this.mpJednMiary = value; }
		}
		private int mpJednMiary;

		public string MpPrefiksIndeksNazwa
		{
			get { return this.mpPrefiksIndeksNazwa; }
			set { this.mpPrefiksIndeksNazwa = value.Trim(); }
		}
		private string mpPrefiksIndeksNazwa = "";

		public int MpVAT
		{
			get { return this.mpVAT; }
			set { this.mpVAT = value; }
		}
		private int mpVAT;

		public int MId
		{
			get { return this.mId; }
			set { this.mId = value; }
		}
		private int mId;

		public string MpOE
		{
			get { return this.mpOE; }
			set { this.mpOE = value.Trim(); }
		}
		private string mpOE = "";

		public string MpZamienniki
		{
			get { return this.mpZamienniki; }
			set { this.mpZamienniki = value.Trim(); }
		}
		private string mpZamienniki = "";

		public int RabatId
		{
			get { return this.rabatId; }
			set { this.rabatId = value; }
		}
		private int rabatId;

		public int MpSort
		{
			get { return this.mpSort; }
			set { this.mpSort = value; }
		}
		private int mpSort;

		public int MpOESort
		{
			get { return this.mpOESort; }
			set { this.mpOESort = value; }
		}
		private int mpOESort;

		public int MpNowosci
		{
			get { return this.mpNowosci; }
			set { this.mpNowosci = value; }
		}
		private int mpNowosci;

		public decimal MpKaucja
		{
			get { return this.mpKaucja; }
			set { this.mpKaucja = value; }
		}
		private decimal mpKaucja;

		public string MpNrDostawcy
		{
			get { return this.mpNrDostawcy; }
			set { this.mpNrDostawcy = value.Trim(); }
		}
		private string mpNrDostawcy = "";

		public int MpZnacznik
		{
			get { return this.mpZnacznik; }
			set { this.mpZnacznik = value; }
		}
		private int mpZnacznik;

		public int MpTowarMP
		{
			get { return this.mpTowarMP; }
			set { this.mpTowarMP = value; }
		}
		private int mpTowarMP;

		public int Genid
		{
			get { return this.genid; }
			set { this.genid = value; }
		}
		private int genid;

		public int MpTowarGP
		{
			get { return this.mpTowarGP; }
			set { this.mpTowarGP = value; }
		}
		private int mpTowarGP;

		public decimal MpIloscOpakow
		{
			get { return this.mpIloscOpakow; }
			set { this.mpIloscOpakow = value; }
		}
		private decimal mpIloscOpakow;

		/// <summary>Tworzy instacnje MpCzesciOfertaCL na podstawie parametrów.</summary>
		/// <param name="wiersz">Dane z pliku.</param>
		/// <returns>Obiekt MpCzesciOfertaCL</returns>
		static public MpCzesciOfertaCL DajObiekt(string wiersz, Dictionary<string, ArtykulMP> slownikArtykulMP, string towarMP)
		{
            // The row must have at least 25 fields: indexes up to 24 are read with no count check.
            // Fields 1, 11 and 22 of the row are never read, because those values come from the
            // dictionary instead.
            MpCzesciOfertaCL czesc = new MpCzesciOfertaCL();
            string[] tabCzesci = wiersz.Split('|');

            // TryParse writes straight into the private fields and uses the current culture's
            // number format; any failure returns null and drops the whole row.
            if (!int.TryParse(tabCzesci[0], out czesc.artId)) return null;
            czesc.MpNazwa = tabCzesci[2].Trim();
            czesc.MpOpis = tabCzesci[3].Trim();
            czesc.MpPrefiks = tabCzesci[4].Trim();
            czesc.MpIndeks = tabCzesci[5].Trim();
            czesc.MpNrMotonet = tabCzesci[6].Trim();


            ArtykulMP artMp = null;
            // The key is the already trimmed MpNrMotonet. With no match, elId, mId and genid below
            // all become 0.
            slownikArtykulMP.TryGetValue(czesc.MpNrMotonet, out artMp);
            if (artMp == null)
            {
                czesc.elId = 0;
            }
            else
            {
                czesc.elId = artMp.elid;
            }

            if (!int.TryParse(tabCzesci[7], out czesc.mpIloscSpr)) return null;
            if (!int.TryParse(tabCzesci[8], out czesc.mpJednMiary)) return null;
            // No explicit Trim here, but the property setter trims anyway; the same holds for
            // MpNrDostawcy.
            czesc.MpPrefiksIndeksNazwa = tabCzesci[9];
            if (!int.TryParse(tabCzesci[10], out czesc.mpVAT)) return null;
            if (artMp == null)
            {
                czesc.mId = 0;
            }
            else
            {
                czesc.mId = artMp.mid;
            }
            czesc.MpOE = tabCzesci[12].Trim();
            czesc.MpZamienniki = tabCzesci[13].Trim();
            if (!int.TryParse(tabCzesci[14], out czesc.rabatId)) return null;
            if (!int.TryParse(tabCzesci[15], out czesc.mpSort)) return null;
            if (!int.TryParse(tabCzesci[16], out czesc.mpOESort)) return null;
            if (!int.TryParse(tabCzesci[17], out czesc.mpNowosci)) return null;
            if (!decimal.TryParse(tabCzesci[18], out czesc.mpKaucja)) return null;
            czesc.MpNrDostawcy = tabCzesci[19];
            if (!int.TryParse(tabCzesci[20], out czesc.mpZnacznik)) return null;
            if (!int.TryParse(tabCzesci[21], out czesc.mpTowarMP)) return null;
            // "T" forces MpTowarMP to 1, but field 21 must still parse, or the row is dropped
            // first.
            if (towarMP == "T")
            {
                czesc.mpTowarMP = 1;
            }
            if (artMp == null)
            {
                czesc.genid = 0;
            }
            else
            {
                czesc.genid = artMp.genid;
            }
            if (!decimal.TryParse(tabCzesci[23], out czesc.mpIloscOpakow)) return null;

            if (!int.TryParse(tabCzesci[24], out czesc.mpTowarGP)) return null;
			
			return czesc;
		}

		public Type DajTypOpisujacy()
		{
			return typeof(MpCzesciOferta);
		}

		/// <summary>
		/// The returned ColumnInfo is the kind of object SQLiSchemaGen.DajSchemat turns into a
		/// table.
		/// </summary>
		public ColumnInfo DajObiektOpisujacy()
		{
			return new MpCzesciOferta();
		}

		/// <summary>
		/// Each value sits at the index of the row field it came from, with the dictionary values
		/// at 1, 11 and 22. TabelaDB.DajINSERT writes a positional VALUES list, so these values
		/// must follow the descriptor's column order. Numbers are formatted in the current culture.
		/// </summary>
		public string[] DajWartosciPol()
		{
            return new string[] { ArtId.ToString(), ElId.ToString(), MpNazwa, MpOpis, MpPrefiks, MpIndeks,
                MpNrMotonet, MpIloscSpr.ToString(), MpJednMiary.ToString(), MpPrefiksIndeksNazwa, MpVAT.ToString(),
                MId.ToString(), MpOE, MpZamienniki, RabatId.ToString(), MpSort.ToString(), MpOESort.ToString(), MpNowosci.ToString(),
                MpKaucja.ToString(), MpNrDostawcy, MpZnacznik.ToString(), MpTowarMP.ToString(), Genid.ToString(), MpIloscOpakow.ToString(),
                MpTowarGP.ToString() };
		}
	}
}
