/*
 * Builds SQL schema text from attribute metadata. SQLiSchemaGen.DajSchemat reads the column, index
 * and constraint entries of a ColumnInfo object and maps each column type through a name table
 * into a TabelaDB. The TabelaDB holds KolumnaDB, IndexDB and ConstraintDB lists in insertion order
 * and renders CREATE TABLE, CREATE INDEX and INSERT statements from them. IndexDB leaves a {0}
 * placeholder where the table name goes, so only TabelaDB, which formats it with its own name,
 * turns it into a finished statement. DBase and Source are XML-serializable holders for database
 * names, their table lists and a connection string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using SelroTro.GeneratorOferty.cl;

namespace SelroTro.GeneratorOferty
{
    /// <summary>
    /// A table-level constraint: a name, DbIndex flags and an ordered column list; the name is
    /// stored but ToString does not emit it.
    /// </summary>
    public class ConstraintDB
    {
        /// <summary>
        /// Starts with no columns; they are added afterwards through DodajKolumne.
        /// </summary>
        public ConstraintDB(string nazwa, DbIndex typConstraint)
        {
            Nazwa = nazwa;
            TypConstraint = typConstraint;
        }

        public ConstraintDB(string nazwa, DbIndex typConstraint, string kolumna)
        {
            Nazwa = nazwa;
            TypConstraint = typConstraint;
            LKolumnaDB.Add(kolumna);
        }

        /// <summary>
        /// A call with exactly one column string binds to the single-string constructor above,
        /// because a normal-form match beats the expanded params form; a string[] argument binds
        /// here directly.
        /// </summary>
        public ConstraintDB(string nazwa, DbIndex typConstraint, params string[] kolumny)
        {
            Nazwa = nazwa;
            TypConstraint = typConstraint;
            LKolumnaDB.AddRange(kolumny);
        }

        public void DodajKolumne(string kolumna)
        {
            LKolumnaDB.Add(kolumna);
        }

        #region Pola Obiektu
        private string nazwa;

        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }
        private DbIndex typConstraint;

        public DbIndex TypConstraint
        {
            get { return typConstraint; }
            set { typConstraint = value; }
        }

        /// <summary>
        /// Created inline so every constructor can add to it at once; the property has no setter,
        /// but callers can still change the list it returns.
        /// </summary>
        private List<string> lKolumnaDB = new List<string>();
        public List<string> LKolumnaDB
        {
            get { return lKolumnaDB; }
        }

        #endregion

        /// <summary>
        /// Starts with a newline and a leading comma because TabelaDB appends this right after the
        /// last column definition, whose separator it leaves off. PRIMARY_KEY wins when both bits
        /// are set, and any other type throws. Example: PRIMARY_KEY over a, b gives "\n,PRIMARY KEY
        /// ( a, b) "; an empty list gives "( ) ".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(100);
            sb.Append(Environment.NewLine);
            if ((TypConstraint & DbIndex.PRIMARY_KEY) != 0)
            {
                sb.Append(",PRIMARY KEY ");
            }
            else if ((TypConstraint & DbIndex.UNIQUE) != 0)
            {
                sb.Append(",UNIQUE ");
            }
            else
            {
                throw new Exception("Nieobsługiwany typ Constraint");
            }
            sb.Append("( ");

            for (int i = 0; i < lKolumnaDB.Count; i++)
            {
                sb.Append(lKolumnaDB[i]);
                if (i < lKolumnaDB.Count - 1)
                {
                    sb.Append(", ");
                }
            }
            sb.Append(") ");
            return sb.ToString();
        }
    }

    /// <summary>
    /// One column definition. AllowNull defaults to false, so NOT NULL is written unless it is set.
    /// </summary>
    public class KolumnaDB
    {
        //Tworzy sparametryzowany Obiekt
        public KolumnaDB(string nazwa, string typDB)
        {
            Nazwa = nazwa;
            TypDB = typDB;
        }
        #region Pola Obiektu
        private string nazwa;

        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }
        private string typDB;

        public string TypDB
        {
            get { return typDB; }
            set { typDB = value; }
        }
        private bool allowNull;

        public bool AllowNull
        {
            get { return allowNull; }
            set { allowNull = value; }
        }
        private bool isPrimaryKey;

        public bool IsPrimaryKey
        {
            get { return isPrimaryKey; }
            set { isPrimaryKey = value; }
        }
        private bool isUnique;

        public bool IsUnique
        {
            get { return isUnique; }
            set { isUnique = value; }
        }
        #endregion

        /// <summary>
        /// Example: name id, type INTEGER, IsPrimaryKey set and AllowNull left false give " id
        /// INTEGER PRIMARY KEY NOT NULL ".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(100);
            sb.Append(" ");
            sb.Append(Nazwa + " ");
            sb.Append(TypDB + " ");
            if (IsPrimaryKey) sb.Append("PRIMARY KEY ");
            if (IsUnique) sb.Append("UNIQUE ");
            if (!AllowNull) sb.Append("NOT NULL ");
            return sb.ToString();
        }
    }

    /// <summary>
    /// A CREATE INDEX definition: a name, status flags and an ordered column list.
    /// </summary>
    public class IndexDB
    {
        private string nazwa;//nazwa indexu
        private int status;//status indexu
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }
        public List<string> Kolumny
        {
            get { return kolumny; }
            set { kolumny = value; }
        }
        private List<string> kolumny = new List<string>();

        public IndexDB(string nazwa, int status, string kolumna)
        {
            this.nazwa = nazwa;
            this.status = status;
            kolumny.Add(kolumna);
        }

        public IndexDB(string nazwa, int status, params string[] kolumny)
        {
            this.nazwa = nazwa;
            this.status = status;
            this.kolumny.AddRange(kolumny);
        }

        /// <summary>
        /// TabelaDB.Dodaj uses this to merge an index into an existing one with the same name.
        /// </summary>
        public void DodajPole(string kolumna)
        {
            kolumny.Add(kolumna);
        }

        /// <summary>
        /// The DbIndex.UNIQUE bit of the status selects a UNIQUE index; all other bits are ignored.
        /// </summary>
        private string DajParametry(int status)
        {
            string par = "";
            if ((status & (int)DbIndex.UNIQUE) > 0)
            {
                par += " UNIQUE ";
            }
            return par;
        }

        /// <summary>
        /// The result is itself a format string: the table slot is filled with the literal "{0}",
        /// so TabelaDB must pass it through string.Format with the table name. Example: name ix,
        /// UNIQUE status and columns a, b give "CREATE  UNIQUE  INDEX IF NOT EXISTS ix ON {0}(a , b
        /// );".
        /// </summary>
        public override string ToString()
        {
            string createIndex = "CREATE {0} INDEX IF NOT EXISTS {1} ON {2}({3});";

            string kolumny = "";
            for (int i = 0; i < this.kolumny.Count; i++)
            {
                if (i != 0)
                {
                    kolumny += ", ";
                }
                kolumny += this.kolumny[i] + " ";
            }

            // Passing "{0}" as an argument keeps the placeholder in the output for the second
            // formatting step.
            return string.Format(createIndex, DajParametry(this.status), this.nazwa, "{0}", kolumny);
        }
    }

    /// <summary>
    /// One table model. Columns, indexes and constraints stay in insertion order, and that order is
    /// the order of the generated SQL and of the INSERT parameters.
    /// </summary>
    public class TabelaDB
    {
        private string nazwa;
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }


        private List<KolumnaDB> lKolumnaDB = new List<KolumnaDB>();
        private List<IndexDB> lIndexDB = new List<IndexDB>();
        private List<ConstraintDB> lConstraintDB=new List<ConstraintDB>();

        public int IloscKolumn
        {
            get { return this.lKolumnaDB.Count; }
        }

        public int IloscIndex
        {
            get { return this.lIndexDB.Count; }
        }

        public int IloscConstrain
        {
            get { return this.lConstraintDB.Count; }
        }

        public TabelaDB(string nazwa)
        {
            this.nazwa = nazwa;
        }

        /// <summary>
        /// Returns the internal list itself, so a caller's changes change this table.
        /// </summary>
        public List<KolumnaDB> DajKolumny()
        {
            return this.lKolumnaDB;
        }

        /// <summary>
        /// Names come in column order; DajINSERT depends on that order.
        /// </summary>
        public List<string> DajNazwyKolumn()
        {
            List<string> nazwyKolumn = new List<string>();

            foreach (KolumnaDB kol in this.lKolumnaDB)
            {
                nazwyKolumn.Add(kol.Nazwa);
            }
            return nazwyKolumn;
        }

        public void Dodaj(KolumnaDB kolDB)
        {
            this.lKolumnaDB.Add(kolDB);
        }

        /// <summary>
        /// When an index with the same name (case-sensitive ==) already exists, only the first
        /// column of the new index is added to it. Its other columns and its status are dropped,
        /// and a new index with no columns throws at Kolumny[0]. Example: existing ix(a) plus ix(b,
        /// c) leaves ix(a, b).
        /// </summary>
        public void Dodaj(IndexDB idxDB)
        {
            foreach (IndexDB idx in lIndexDB)
            {
                if (idx.Nazwa == idxDB.Nazwa)
                {
                    idx.DodajPole(idxDB.Kolumny[0]);
                    return;
                }
            }
            lIndexDB.Add(idxDB);
        }

        public void Dodaj(ConstraintDB conDB)
        {
            this.lConstraintDB.Add(conDB);
        }

        /// <summary>
        /// Every column but the last gets ", " and each gets a newline; constraints then bring
        /// their own newline and comma. Example with a, b and a primary key on a: " a INTEGER NOT
        /// NULL , \n b TEXT NOT NULL \n\n,PRIMARY KEY ( a) ". The table name is used as is, without
        /// DostosujNazwe. The 20-characters-per-item capacity is only an initial size.
        /// </summary>
        public string SchematBezIndeksow()
        {
            string tableFormat = "CREATE TABLE IF NOT EXISTS {0}\n ({1}); ";
            StringBuilder kolumny = new StringBuilder(20 * this.lKolumnaDB.Count + 20 * this.lConstraintDB.Count);

            for (int i = 0; i < lKolumnaDB.Count; i++)
            {
                kolumny.Append(lKolumnaDB[i].ToString());
                if (i != lKolumnaDB.Count - 1)
                {
                    kolumny.Append(", ");
                }
                kolumny.Append(Environment.NewLine);
            }
            for (int i = 0; i < lConstraintDB.Count; i++)
            {
                kolumny.Append(lConstraintDB[i].ToString());
            }

            return string.Format(tableFormat, this.Nazwa, kolumny.ToString());
        }

        /// <summary>
        /// One formatted CREATE INDEX per line, with the table name filled in; an empty string when
        /// there are no indexes.
        /// </summary>
        public string SchematIndeksow()
        {
            StringBuilder indeksy = new StringBuilder();
            for (int i = 0; i < lIndexDB.Count; i++)
            {
                indeksy.AppendLine(string.Format(lIndexDB[i].ToString(), this.Nazwa));
            }
            return indeksy.ToString();
        }

        public string DajINSERT()
        {
            StringBuilder st = new StringBuilder();
            st.Append("INSERT INTO ");
            st.Append( DostosujNazwe(this.Nazwa));
            st.Append(" VALUES (");
            foreach (string nazw in this.DajNazwyKolumn())
            {
                st.Append("@");
                st.Append(nazw);
                st.Append(", ");
            }
            //usuń przecinek oraz spacje na końcu
            st.Remove(st.Length - 2, 2);
            st.Append(" );");

            return st.ToString();
        }

        /// <summary>
        /// Same table text as SchematBezIndeksow, followed in one string by the output of the index
        /// loop.
        /// </summary>
        public override string ToString()
        {
            string tableFormat = "CREATE TABLE IF NOT EXISTS {0}\n ({1}); \n {2}";
            StringBuilder kolumny = new StringBuilder(20 * this.lKolumnaDB.Count + 20 * this.lConstraintDB.Count);

            for (int i = 0; i < lKolumnaDB.Count; i++)
            {
                kolumny.Append(lKolumnaDB[i].ToString());
                if (i != lKolumnaDB.Count - 1)
                {
                    kolumny.Append(", ");
                }
                kolumny.Append(Environment.NewLine);
            }
            for (int i = 0; i < lConstraintDB.Count; i++)
            {
                kolumny.Append(lConstraintDB[i].ToString());
            }

            //Generuj indexy
            StringBuilder indeksy = new StringBuilder();
            for (int i = 0; i < lIndexDB.Count; i++)
            {
                indeksy.AppendLine(string.Format(lIndexDB[i].ToString(),this.Nazwa));
            }

            return string.Format(tableFormat, this.Nazwa, kolumny.ToString(), indeksy.ToString());
        }

        /// <summary>
        /// Marks the first column with that exact name as an inline PRIMARY KEY; nothing happens if
        /// no column matches.
        /// </summary>
        internal void DodajPK(string p)
        {
            foreach (KolumnaDB kol in lKolumnaDB)
            {
                if (kol.Nazwa == p)
                {
                    kol.IsPrimaryKey = true;
                    return;
                }
            }
        }
        /// <summary>
        /// sprawdza czy jest jakšs '.' w nazwie o ile jest zamienia na '_' 
        /// dla bezpieczeństwa pisania skyptów SQL
        /// </summary>
        /// <param name="nazwa"></param>
        /// <returns></returns>
        public static string DostosujNazwe(string nazwa)
        {
            // Replace swaps every dot, e.g. "a.b.c" becomes "a_b_c"; a name without dots comes
            // back unchanged.
            if (nazwa.IndexOf('.')>=0)
            {
                nazwa = nazwa.Replace('.', '_');
            }

            return nazwa;
        }


    }

    /// <summary>
    /// An XML-serializable database entry: its name is the nazwaBazy element and its table names
    /// are Tabela items under Tabele.
    /// </summary>
    public class DBase
    {
        public DBase()
        {
            // The list is created here, so a freshly built DBase has an empty table list rather
            // than null.
            this.listaTabel = new List<string>();
        }

        private string nazwa;

        [XmlElement("nazwaBazy")]
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }
        private List<string> listaTabel;

        [XmlArray("Tabele")]
        [XmlArrayItem("Tabela", typeof(string))]
        public List<string> ListaTabel
        {
            get { return listaTabel; }
            set { listaTabel = value; }
        }

        /// <summary>
        /// Returns only the database name, so that is what shows wherever the object is turned into
        /// text.
        /// </summary>
        public override string ToString()
        {
            return this.nazwa;
        }
    }

    /// <summary>
    /// The XML root Baza in no namespace, holding the connection string and the DBase list;
    /// listaDBase has no initializer.
    /// </summary>
    [XmlRoot("Baza", Namespace = "", IsNullable = false)]
    public class Source
    {
        private string connStrZrodla;

        [XmlArray("ListaDBase")]
        [XmlArrayItem("DBase", typeof(DBase))]
        public List<DBase> ListaDBase
        {
            get { return listaDBase; }
            set { listaDBase = value; }
        }

        [XmlElement("connStrZrodla")]
        public string ConnStrZrodla
        {
            get { return connStrZrodla; }
            set { connStrZrodla = value; }
        }

        private List<DBase> listaDBase;
    }


    /// <summary>
    /// Turns a ColumnInfo descriptor into a TabelaDB. The type-name table is filled on first use.
    /// </summary>
    public class SQLiSchemaGen
    {
        private Dictionary<string,string> mapowanieTypow;
        public SQLiSchemaGen()
        {
            mapowanieTypow = new Dictionary<string, string>();
        }

        /// <summary>
        /// The table is named after the runtime type of ci, e.g. a MpCzesciOferta instance gives
        /// table MpCzesciOferta. Each entry of the three arrays is cast to object[] and only its
        /// first item is checked; items of another attribute type are skipped. Columns are added
        /// with AllowNull false and no key flags, so each is rendered NOT NULL. One unmapped type
        /// throws and stops the whole table.
        /// </summary>
        public TabelaDB DajSchemat(ColumnInfo ci)
        {
            TabelaDB tabelaDB = new TabelaDB(ci.GetType().Name);



            object[] kolumny = ci.GetColumns();
            object[] indexy = ci.GetIndexes();
            object[] constraints = ci.GetConstraints();
            foreach (object[] o in kolumny)
            {
                ColumnAttributes col = o[0] as ColumnAttributes;
                if (col != null)
                {
                    tabelaDB.Dodaj(new KolumnaDB(col.ColumnName, DostosujTyp(col.PropertyType)));
                }
            }
            foreach (object[] o in indexy)
            {
                IndexAttributes idx = o[0] as IndexAttributes;
                if (idx != null)
                {
                    // Index entries with the same name merge through TabelaDB.Dodaj, keeping only
                    // the first column of each later entry.
                    tabelaDB.Dodaj(new IndexDB(idx.Nazwa,idx.Status,idx.Kolumny));
                }
            }
            foreach (object[] o in constraints)
            {
                ConstraintAttributes cons = o[0] as ConstraintAttributes;
                if (cons != null)
                {
                    // The attribute's TypConstraint is cast to DbIndex; ConstraintDB.ToString
                    // throws later unless PRIMARY_KEY or UNIQUE is set.
                    tabelaDB.Dodaj(new ConstraintDB(cons.Nazwa,(DbIndex)cons.TypConstraint,cons.Kolumny));
                }
            }

            return tabelaDB;
        }


        /// <summary>
        /// Lookup is case-sensitive, so "int" gives INTEGER while "Int32" gives NUMERIC, and "char"
        /// gives TEXT while "Char" is NONE. Unknown names and NONE entries both throw.
        /// </summary>
        private string DostosujTyp(string t)
        {
            // The constructor always creates the dictionary, so in practice the empty count is
            // what triggers the first load.
            if (mapowanieTypow == null || mapowanieTypow.Count < 1)
            {
                PobierzTypy();
            }
            if (!mapowanieTypow.ContainsKey(t) || mapowanieTypow[t] == "NONE")
            {
                throw new Exception("Brak odpowiedniego przemapowania typów");
            }
            return mapowanieTypow[t];
        }

        /// <summary>
        /// Clear comes first because Dictionary.Add throws on a duplicate key, so a second load
        /// would otherwise fail. Keys mix CLR type names (Int32, Boolean, DateTime, Guid) with SQL
        /// type names (varchar, bigint, money).
        /// </summary>
        private void PobierzTypy()
        {
            mapowanieTypow.Clear();

            // NONE marks names that DostosujTyp rejects with an exception.
            mapowanieTypow.Add("DBNull", "NONE");
            mapowanieTypow.Add("Char", "NONE");
            mapowanieTypow.Add("SByte", "NONE");//SQLiteDbType DbType __NOT_SUPPORT__
            mapowanieTypow.Add("Guid", "TEXT");//SQLiteDbType DbType.Guid

            mapowanieTypow.Add("char", "TEXT");//SQLiteDbType DbType.AnsiStringFixedLength
            mapowanieTypow.Add("varchar", "TEXT");//SQLiteDbType DbType.AnsiString 
            mapowanieTypow.Add("text", "TEXT");//SQLiteDbType DbType.AnsiString 
            mapowanieTypow.Add("nchar", "TEXT");//SQLiteDbType DbType.StringFixedLength
            mapowanieTypow.Add("nvarchar", "TEXT");//SQLiteDbType DbType.String
            mapowanieTypow.Add("ntext", "TEXT");//SQLiteDbType DbType.String

            mapowanieTypow.Add("binary", "BLOB");//SQLiteDbType DbType.Binary
            mapowanieTypow.Add("varbinary", "BLOB");//SQLiteDbType DbType.Binary
            mapowanieTypow.Add("image", "BLOB");//SQLiteDbType DbType.Binary

            mapowanieTypow.Add("bigint", "INTEGER");//SQLiteDbType DbType.int64
            mapowanieTypow.Add("byte", "INTEGER");//SQLiteDbType DbType.byte
            mapowanieTypow.Add("int", "INTEGER");//SQLiteDbType DbType.int32
            mapowanieTypow.Add("smallint", "INTEGER");//SQLiteDbType DbType.int16
            mapowanieTypow.Add("tinyint", "INTEGER");//SQLiteDbType DbType.tiny
            mapowanieTypow.Add("bit", "INTEGER");//SQLiteDbType DbType.int

            mapowanieTypow.Add("Boolean", "BOOL");//SQLiteDbType DbType.boolean
            mapowanieTypow.Add("bool", "BOOL");//SQLiteDbType DbType.boolean
            mapowanieTypow.Add("datetime", "DATETIME");//SQLiteDbType DbType.datetime
            mapowanieTypow.Add("smalldatetime", "DATETIME");//SQLiteDbType DbType.datetime


            mapowanieTypow.Add("decimal", "NUMERIC");//SQLiteDbType DbType.numeric
            mapowanieTypow.Add("numeric", "NUMERIC");//SQLiteDbType DbType.numeric
            mapowanieTypow.Add("money", "NUMERIC");//SQLiteDbType DbType.numeric
            mapowanieTypow.Add("smallmoney", "NUMERIC");//SQLiteDbType DbType.numeric
            mapowanieTypow.Add("float", "NUMERIC");//SQLiteDbType DbType.float
            mapowanieTypow.Add("real", "NUMERIC");//SQLiteDbType DbType.float
            // CLR integer names map to NUMERIC, unlike the SQL integer names above, which map to
            // INTEGER.
            mapowanieTypow.Add("Int16", "NUMERIC");
            mapowanieTypow.Add("Int32", "NUMERIC");
            mapowanieTypow.Add("Int64", "NUMERIC");
            mapowanieTypow.Add("UInt16", "NUMERIC");
            mapowanieTypow.Add("UInt32", "NUMERIC");
            mapowanieTypow.Add("UInt64", "NUMERIC");
            mapowanieTypow.Add("string", "TEXT");
            mapowanieTypow.Add("DateTime","DATETIME");
        }
    }
}
