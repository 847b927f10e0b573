/*
 * Checks how SQLiSchemaGen turns a ColumnInfo data class into a TabelaDB. The class's column,
 * index and constraint attributes decide the column types, the CREATE text, the index statements
 * and the INSERT text. These are compared as exact strings, including the doubled spaces and
 * trailing newlines the generator writes. The nested classes are minimal data classes for single
 * cases: two attributes sharing one index name, a composite primary key, and two column types with
 * no mapping.
 */
using System;
using System.Linq;
using SelroTro.GeneratorOferty;
using SelroTro.GeneratorOferty.cl;
using Xunit;

namespace GeneratorOferty.Tests
{
    public class SchematTests
    {
        public class DwaIndeksyPodJednaNazwa : ColumnInfo
        {
            [ColumnAttributes("id", true, "int")]
            public int Id { get; set; }
            [ColumnAttributes("nazwa", false, "string")]
            public string Nazwa { get; set; }
            [IndexAttributes("IX_para", (int)DbIndex.UNIQUE, "id")]
            public string IX1 { get; set; }
            /// <summary>
            /// This shares IX1's index name, so the expected output is one UNIQUE index over id and
            /// then nazwa.
            /// </summary>
            [IndexAttributes("IX_para", (int)DbIndex.NONCLUSTERED, "nazwa")]
            public string IX2 { get; set; }
        }

        public class KluczZlozony : ColumnInfo
        {
            [ColumnAttributes("a", true, "int")]
            public int A { get; set; }
            [ColumnAttributes("b", true, "int")]
            public int B { get; set; }
            [ConstraintAttributes("PK_ab", (int)DbIndex.PRIMARY_KEY, "a", "b")]
            public string PK { get; set; }
        }

        public class TypNone : ColumnInfo
        {
            /// <summary>
            /// The type text "Char" has no mapping, so schema generation must throw.
            /// </summary>
            [ColumnAttributes("znak", true, "Char")]
            public char Znak { get; set; }
        }

        public class TypNieznany : ColumnInfo
        {
            /// <summary>
            /// The type text "xml" also has no mapping and must fail with the same message.
            /// </summary>
            [ColumnAttributes("dane", true, "xml")]
            public string Dane { get; set; }
        }

        [Fact]
        public void DajSchemat_MapujeKolumnyIIndeksyKlasyDanych()
        {
            TabelaDB t = new SQLiSchemaGen().DajSchemat(new MpCzesciOferta());

            Assert.Equal("MpCzesciOferta", t.Nazwa);
            // The column count covers every mapped column attribute of the class, and index
            // properties are not counted.
            Assert.Equal(25, t.IloscKolumn);
            var typy = t.DajKolumny().ToDictionary(k => k.Nazwa, k => k.TypDB);
            Assert.Equal(new[] { "INTEGER", "TEXT", "INTEGER", "NUMERIC", "NUMERIC" },
                new[] { typy["artId"], typy["mpNazwa"], typy["mpIloscSpr"], typy["mpVAT"], typy["mpKaucja"] });
            // The surrounding spaces make sure artId is matched as a whole column with its type
            // and NOT NULL.
            Assert.Contains(" artId INTEGER NOT NULL ", t.SchematBezIndeksow());
            String indeksy = t.SchematIndeksow();
            Assert.Contains("CREATE  UNIQUE  INDEX IF NOT EXISTS PK_mpCzesciOferta ON MpCzesciOferta(mpSort );", indeksy);
            Assert.Contains("CREATE  INDEX IF NOT EXISTS IX_mpCzesciOferta_artId ON MpCzesciOferta(artId );", indeksy);
            Assert.Contains("IX_mpCzesciOferta_mpPrefiksIndeks ON MpCzesciOferta(mpPrefiks , mpIndeks );", indeksy);

            // Two attributes under one index name make one index over both columns.
            Assert.Equal("CREATE  UNIQUE  INDEX IF NOT EXISTS IX_para ON DwaIndeksyPodJednaNazwa(id , nazwa );" + Environment.NewLine,
                new SQLiSchemaGen().DajSchemat(new DwaIndeksyPodJednaNazwa()).SchematIndeksow());
        }

        [Fact]
        public void DajSchemat_OdrzucaTypBezMapowania()
        {
            Assert.Equal("Brak odpowiedniego przemapowania typów", Assert.Throws<Exception>(() => new SQLiSchemaGen().DajSchemat(new TypNone())).Message);
            Assert.Equal("Brak odpowiedniego przemapowania typów", Assert.Throws<Exception>(() => new SQLiSchemaGen().DajSchemat(new TypNieznany())).Message);
        }

        [Fact]
        public void TabelaDB_DajINSERT_ParametryWKolejnosciKolumn()
        {
            // The dot in the table name becomes an underscore in the generated SQL: oferta.ceny
            // becomes oferta_ceny.
            TabelaDB t = new TabelaDB("oferta.ceny");
            t.Dodaj(new KolumnaDB("artId", "INTEGER"));
            t.Dodaj(new KolumnaDB("cena", "NUMERIC"));

            // Parameter names are the column names prefixed with @, in the order the columns were
            // added.
            Assert.Equal("INSERT INTO oferta_ceny VALUES (@artId, @cena );", t.DajINSERT());
        }

        [Fact]
        public void ConstraintDB_PiszeKluczIOdrzucaInnyTyp()
        {
            // Flags that include PRIMARY_KEY are written as PRIMARY KEY even when UNIQUE is set
            // too.
            Assert.Equal(Environment.NewLine + ",PRIMARY KEY ( a, b) ", new ConstraintDB("pk", DbIndex.PRIMARY_KEY | DbIndex.UNIQUE, "a", "b").ToString());
            Assert.Equal(Environment.NewLine + ",UNIQUE ( a) ", new ConstraintDB("uq", DbIndex.UNIQUE, "a").ToString());
            // The unsupported type is only rejected when the text is built, not when the
            // constraint is made.
            Assert.Equal("Nieobsługiwany typ Constraint", Assert.Throws<Exception>(() => new ConstraintDB("c", DbIndex.CLUSTERED, "a").ToString()).Message);

            // A constraint attribute of a data class keeps its columns.
            Assert.EndsWith(",PRIMARY KEY ( a, b) ); ", new SQLiSchemaGen().DajSchemat(new KluczZlozony()).SchematBezIndeksow());
        }
    }
}
