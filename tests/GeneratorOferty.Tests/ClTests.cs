/*
 * Checks the parsers that turn one '|'-separated server line into an object, and that each
 * object's values fit its table schema. Every DajObiekt gives null for a line of the wrong field
 * count or a non-numeric id, but a bad discount gives 0. MpCzesciOfertaCL adds the supplier ids
 * found under the article's motonet number and turns the flag "T" into 1. The last test compares
 * each object's value count with the column count SQLiSchemaGen derives from its descriptor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelroTro.GeneratorOferty;
using SelroTro.GeneratorOferty.cl;
using SelroTro.GeneratorOferty.cl.Interfaces;
using Xunit;

namespace GeneratorOferty.Tests
{
    public class ClTests
    {
        // The 25 fields of an article as the server gives them.
        private const String Artykul = "101|0|Filtr oleju|Opis|BOS|F1|MN1|1|2|BOS F1|23|0|OE|Z|3|4|5|6|0|D|7|0|0|1|8";

        [Fact]
        public void MpCzesciOfertaCL_DajObiekt_BierzeIdentyfikatoryDostawcyIFlageT()
        {
            // The key MN1 is the article's seventh field, so this entry matches it; the empty
            // dictionary below matches nothing and leaves the ids at 0.
            var dostawca = new Dictionary<String, SQLiExport.ArtykulMP> { { "MN1", new SQLiExport.ArtykulMP { nr_motonet = "MN1", elid = 11, mid = 21, genid = 31 } } };

            MpCzesciOfertaCL a = MpCzesciOfertaCL.DajObiekt(Artykul, dostawca, "T");
            Assert.Equal(new[] { 11, 21, 31, 1 }, new[] { a.ElId, a.MId, a.Genid, a.MpTowarMP });
            MpCzesciOfertaCL b = MpCzesciOfertaCL.DajObiekt(Artykul, new Dictionary<String, SQLiExport.ArtykulMP>(), "N");
            Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { b.ElId, b.MId, b.Genid, b.MpTowarMP });
            // A number field that does not parse (mpVAT) rejects the row.
            Assert.Null(MpCzesciOfertaCL.DajObiekt(Artykul.Replace("|23|", "|x|"), dostawca, "T"));
        }

        [Fact]
        public void DajObiekt_OdrzucaZlaLiczbePolINieliczboweId()
        {
            // The decimal is joined to the text in the current culture, so the test holds whatever
            // decimal separator that culture uses.
            Assert.Equal(12.5m, MbizGrupyRabatoweCL.DajObiekt("5|Gold|" + 12.5m).RabatProcent);
            Assert.Equal(0m, MbizGrupyRabatoweCL.DajObiekt("5|Gold|abc").RabatProcent);
            // Exactly three fields are taken: two and four both give null.
            Assert.Null(MbizGrupyRabatoweCL.DajObiekt("5|Gold"));
            Assert.Null(MbizGrupyRabatoweCL.DajObiekt("5|Gold|1|x"));
            Assert.Null(MbizGrupyRabatoweCL.DajObiekt("x|Gold|1"));

            // The three two-field types share one rule: exactly two fields, the first a number.
            foreach (Func<String, Object> dajObiekt in new Func<String, Object>[] { MpCzesciOfertaZamiennikiCL.DajObiekt, SlMarkaCL.DajObiekt, TdGenericIdCL.DajObiekt })
            {
                Assert.NotNull(dajObiekt("12|ABC"));
                Assert.Null(dajObiekt("12"));
                Assert.Null(dajObiekt("12|A|B"));
                Assert.Null(dajObiekt("x|ABC"));
            }

            Assert.Equal(2.5m, MpCzesciOfertaCenyCL.DajObiekt("1|" + 2.5m + "|3").MpCenaNetto);
            Assert.Null(MpCzesciOfertaCenyCL.DajObiekt("1|2"));
            Assert.Null(MpCzesciOfertaCenyCL.DajObiekt("x|2|3"));
        }

        [Fact]
        public void DajWartosciPol_ZgadzaSieZKolumnamiOpisu()
        {
            IPolaCL[] obiekty = { new MpCzesciOfertaCL(), new MpCzesciOfertaCenyCL(), new MpCzesciOfertaPrefiksCL(), new MpCzesciOfertaWalutaCL(),
                new MpCzesciOfertaZamiennikiCL(), new MbizGrupyRabatoweCL(), new SlMarkaCL(), new TdGenericIdCL() };
            foreach (IPolaCL obiekt in obiekty)
            {
                ColumnInfo opis = obiekt.DajObiektOpisujacy();
                Assert.Equal(obiekt.DajTypOpisujacy(), opis.GetType());
                // The value count must equal the column count of the schema built from the
                // descriptor, or rows would not fit their table.
                Assert.Equal(new SQLiSchemaGen().DajSchemat(opis).IloscKolumn, obiekt.DajWartosciPol().Length);
            }

            // The values of an article stand in the order of the columns they are bound to.
            List<String> kolumny = new SQLiSchemaGen().DajSchemat(new MpCzesciOferta()).DajNazwyKolumn();
            // IndexOf finds each column's position, so artId must hold field 0 ("101") and
            // mpTowarGP the last field ("8").
            String[] wartosci = MpCzesciOfertaCL.DajObiekt(Artykul, new Dictionary<String, SQLiExport.ArtykulMP>(), "N").DajWartosciPol();
            Assert.Equal(new[] { "101", "Filtr oleju", "F1", "BOS F1", "3", "7", "8" },
                new[] { "artId", "mpNazwa", "mpIndeks", "mpPrefiksIndeksNazwa", "rabatId", "mpZnacznik", "mpTowarGP" }.Select(k => wartosci[kolumny.IndexOf(k)]));
        }
    }
}
