/*
 * Parses a price row of the form id|net price|stock into a MpCzesciOfertaCenyCL. A row is accepted
 * only when its field count equals the class's public property count and every field parses.
 * Through IPolaCL the record names MpCzesciOfertaCeny as its descriptor and returns its three
 * values as strings. The comparer orders records by ArtId.
 */
using System;
using System.Collections.Generic;
using SelroTro.GeneratorOferty.cl.Interfaces;

namespace SelroTro.GeneratorOferty.cl
{
	public class MpCzesciOfertaCenyCLSort : IComparer<MpCzesciOfertaCenyCL>
	{
		/// <summary>
		/// Orders ascending by the integer ArtId.
		/// </summary>
		public int Compare(MpCzesciOfertaCenyCL x, MpCzesciOfertaCenyCL y)
		{
			return x.ArtId.CompareTo(y.ArtId);
		}
	}

	public class MpCzesciOfertaCenyCL : IPolaCL
	{
		public int ArtId
		{
			get { return this.artId; }
			set { this.artId = value; }
		}
		private int artId;

		public MpCzesciOfertaCenyCL() { }

		public decimal MpCenaNetto
		{
			get { return this.mpCenaNetto; }
			set { this.mpCenaNetto = value; }
		}
		private decimal mpCenaNetto;

		public int MpStan
		{
			get { return this.mpStan; }
			set { this.mpStan = value; }
		}
		private int mpStan;

		static public MpCzesciOfertaCenyCL DajObiekt(string wiersz)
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

            MpCzesciOfertaCenyCL cena = new MpCzesciOfertaCenyCL();
			//Podział nie zgadza się z ilościa pol w tabeli 
			if (cena.GetType().GetProperties().Length != (sep_count + 1))
			{
				return null;
			}

			string[] tabCeny = wiersz.Split('|');

			if (!int.TryParse(tabCeny[0], out cena.artId)) return null;
			// decimal.TryParse uses the current culture's decimal separator.
			if (!decimal.TryParse(tabCeny[1], out cena.mpCenaNetto)) return null;
			if (!int.TryParse(tabCeny[2], out cena.mpStan)) return null;
			
			return cena;
		}
		public Type DajTypOpisujacy()
		{
			return typeof(MpCzesciOfertaCeny);
		}
		public ColumnInfo DajObiektOpisujacy()
		{
			return new MpCzesciOfertaCeny();
		}
		public string[] DajWartosciPol()
		{
			return new string[] { ArtId.ToString(), MpCenaNetto.ToString(), MpStan.ToString() };
		}
		/// <summary>
		/// Only ArtId is shown, with no price or stock.
		/// </summary>
		public override string ToString()
		{
			return ArtId.ToString();
		}
	}
}
