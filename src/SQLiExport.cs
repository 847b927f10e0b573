/*
 * Builds offer export files as password-protected SQLite databases and packs them into
 * self-extracting executables; it also writes a short CSV price list. The main GenerujOferte
 * fetches currency data, remote stock lines, local prices, optional branch stocks and, for a full
 * offer, the article list, and turns them into lists of IPolaCL row objects. Writing follows a
 * fixed order: Polacz opens a connection and stores it in connLite, KopiujTabele creates a table
 * from each object's descriptor, inserts its rows and adds indexes, and ZakonczPoloczenie closes
 * the connection. Every table and index method works through connLite, so it must be set by Polacz
 * first. Between phases, CzyPrzerwac lets a BackgroundWorker cancel the run.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.ComponentModel;
using System.IO;
using System.Configuration;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using SelroTro.GeneratorOferty.cl;
using SelroTro.GeneratorOferty.cl.Interfaces;
using SelroTro.ObiektyDanych;
using SelroTro.UslugiZewnetrzne;
using Ionic.Zip;

namespace SelroTro.GeneratorOferty {
    /// <summary>
    /// Sciezka, Powiadomienie and Komunikaty are used here without being declared, so they come
    /// from the CLExportFile base.
    /// </summary>
    public class SQLiExport : CLExportFile {

        /// <summary>
        /// Every table and index method here uses this one connection. It stays null until Polacz
        /// sets it, and those methods return false while it is null.
        /// </summary>
        private SQLiteConnection connLite;
        /// <summary>
        /// An empty password makes DajSQLiteConn leave the Password key out of the connection
        /// string.
        /// </summary>
        private String haslo = String.Empty;
        /// <summary>
        /// Read from the "Lic" app setting. GenerujOferte joins it with a fixed suffix to form the
        /// key for HSzyfr.DecryptString.
        /// </summary>
        private String cil = String.Empty;
        /// <summary>
        /// Read from the "Ini2" app setting. GenerujOferte decrypts it to get the password for both
        /// offer databases.
        /// </summary>
        private String i2 = String.Empty;

        //===================================================
        public SQLiExport(String sciezka, String haslo)
            : base(sciezka) {
            // The password is stored before the configuration is read; neither step opens a
            // connection.
            this.haslo = haslo;
            CzytajKonfiguracje();
        }
        //===================================================
        public SQLiExport(String sciezka)
            : base(sciezka) {
            CzytajKonfiguracje();
        }
        //===================================================
        public SQLiExport()
            : base("") {
            CzytajKonfiguracje();
        }
        //===================================================
        public bool CzytajKonfiguracje() {
            try {
                // A missing key makes the indexer return null, so ToString throws and the catch
                // reports the problem and returns false. If "Lic" exists but "Ini2" does not, cil
                // is set and i2 stays empty. The constructors ignore this return value.
                cil = ConfigurationManager.AppSettings["Lic"].ToString();
                i2 = ConfigurationManager.AppSettings["Ini2"].ToString();
            } catch {
                Powiadomienie("Wystąpił problem z odczytem konfiguracji");
                return false;
            }
            return true;
        }

        //===================================================
        public SQLiteConnection DajSQLiteConn(String sciezka, String haslo) {
            // An empty path returns null without opening anything. A null path is not equal to ""
            // and goes on to the connection string.
            if ( sciezka == "" ) return null;
            String connLiteStr = "";
            SQLiteConnection connLite = new SQLiteConnection();
            // For example, path "C:\x\a.db" with no password gives "Data Source = C:\x\a.db;New =
            // False;Version = 3".
            if ( haslo != "" ) {
                connLiteStr = String.Format("Data Source = {0};Password = {1};New = False;Version = 3", sciezka, haslo);
            } else {
                connLiteStr = String.Format("Data Source = {0};New = False;Version = 3", sciezka);
            }
            try {
                connLite.ConnectionString = connLiteStr;
                connLite.Open();
            } catch ( Exception e ) {
                // An open failure goes to the caller. Polacz then does not replace connLite, which
                // keeps its previous value.
                throw e;
            }
            return connLite;
        }
        //===================================================
        public Boolean ZakladanieTabeli(TabelaDB tbd) {
            // Only the schema without indexes is run here. KopiujTabele adds indexes after the
            // bulk insert, so rows are not indexed one by one. SQL errors propagate; false means
            // only that there was no connection.
            if ( connLite == null ) return false;            
            try {
                String query = tbd.SchematBezIndeksow();
                DbCommand cmd = new SQLiteCommand(connLite);
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                return true;
            } catch ( Exception e ) {
                throw e;
            }
        }
        //===================================================
        public Boolean ZakladanieIndeksow(TabelaDB tbd) {
            if ( connLite == null ) return false;
            // A table with no indexes counts as success, and no SQL is run.
            if ( tbd.IloscIndex == 0 ) return true;
            try {
                String query = tbd.SchematIndeksow();
                DbCommand cmd = new SQLiteCommand(connLite);
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                return true;
            } catch ( Exception e ) {
                throw e;
            }
        }

        //===================================================
        public Boolean ZakladanieIndeksow(IPolaCL polaCL) {
            if ( connLite == null ) return false;
            // The schema is rebuilt from the object's descriptor only to get its index SQL. The
            // object's values are not used.
            SQLiSchemaGen gen = new SQLiSchemaGen();
            TabelaDB tbd = gen.DajSchemat(polaCL.DajObiektOpisujacy());
            return ZakladanieIndeksow(tbd);
        }

        //===================================================
        public Boolean KopiujTabele(List<IPolaCL> lista, Type t) {
            // A type that does not implement IPolaCL is rejected before the database is touched.
            if ( !typeof(IPolaCL).IsAssignableFrom(t) ) return false;
            if ( connLite == null ) return false;
            IPolaCL sampleObj = null;
            ColumnInfo oDef;
            // With an empty list, a new instance of t is created just to get its descriptor, so
            // the table is still created with no rows. This needs t to have a public parameterless
            // constructor.
            if ( lista.Count < 1 ) {
                sampleObj = Activator.CreateInstance(t) as IPolaCL;
                if ( sampleObj == null ) return false;
                oDef = sampleObj.DajObiektOpisujacy();
            } else {
                sampleObj = lista[0];
                oDef = sampleObj.DajObiektOpisujacy();
            }

            SQLiSchemaGen gen = new SQLiSchemaGen();
            TabelaDB tbd = gen.DajSchemat(oDef);
            if ( connLite == null ) return false;
            // ZakladanieTabeli returns false only when there is no connection; its SQL errors
            // throw instead.
            if ( !ZakladanieTabeli(tbd) ) return false;
            
            SQLiteCommand cmd = new SQLiteCommand(connLite);
            cmd.CommandText = tbd.DajINSERT();

            // One parameter is added per column, in the order DajNazwyKolumn returns them. The
            // loop below fills them by position from DajKolumny, so both lists and the DajINSERT
            // placeholders must line up.
            foreach ( String nazwa in tbd.DajNazwyKolumn() ) {
                cmd.Parameters.Add(new SQLiteParameter("@" + nazwa, ""));
            }
            // All inserts for this table and its index creation run inside one transaction, which
            // is committed at the end.
            SQLiteTransaction trans = connLite.BeginTransaction();

            List<KolumnaDB> nazwyKolumnOpisDB = tbd.DajKolumny();
            foreach ( IPolaCL obj in lista ) {
                String[] nowaWartoscObiektu = obj.DajWartosciPol();
                // A row whose value count differs from the column count throws, and the
                // transaction is left uncommitted.
                if ( nowaWartoscObiektu.Length != nazwyKolumnOpisDB.Count ) throw (new Exception("Lista wartości nie zgadza się z deklaracją"));
                for ( int nrKolumny = 0; nrKolumny < nazwyKolumnOpisDB.Count; nrKolumny++ ) {
                    // NUMERIC columns are parsed with Convert.ToDecimal under the current thread
                    // culture and the parameter is typed Double. Every other column is bound as a
                    // trimmed string.
                    if ( nazwyKolumnOpisDB[nrKolumny].TypDB == "NUMERIC" ) {
                        cmd.Parameters[nrKolumny].DbType = DbType.Double;
                        cmd.Parameters[nrKolumny].Value = Convert.ToDecimal(nowaWartoscObiektu[nrKolumny]);
                    } else {
                        cmd.Parameters[nrKolumny].Value = nowaWartoscObiektu[nrKolumny].Trim();
                    }
                }
                cmd.ExecuteNonQuery();
            }

            // Indexes are created after all rows are in and before the commit.
            if ( sampleObj != null )
                ZakladanieIndeksow(sampleObj);

            if ( trans != null )
                trans.Commit();

            return true;
        }

        //===================================================
        public void ZakonczPoloczenie() {
            // This needs an earlier Polacz. It closes whatever connLite holds but leaves the field
            // set.
            connLite.Close();
        }

        //===================================================
        public void Polacz(String sciezka, String haslo) {
            // The path and password become the current ones, and connLite is replaced without
            // closing the previous connection. GenerujOferte calls ZakonczPoloczenie before each
            // new Polacz.
            Sciezka = sciezka;
            this.haslo = haslo;
            connLite = DajSQLiteConn(sciezka, haslo);
        }
        //===================================================
        public void Polacz(String haslo) {
            // This overload reuses the path already held in Sciezka, from the constructor or an
            // earlier Polacz.
            if ( Sciezka == String.Empty ) throw (new Exception("Brak ścieżki"));
            this.haslo = haslo;
            connLite = DajSQLiteConn(Sciezka, haslo);
        }

        //===================================================
        public void GenerujOferte(GeneratorOfertyConf conf, BackgroundWorker bWorker, DoWorkEventArgs e) {
            // Prefixes come '|'-separated, so "AB|CD" gives ["AB","CD"]. Splitting "" would give
            // one empty prefix, so it is replaced by an empty array.
            String[] prefiksy = conf.Prefiksy.Split('|');
            if ( conf.Prefiksy == "" ) prefiksy = new String[0];

            // The console flag is always true here, so every notice goes through the console
            // variant of Powiadomienie.
            GenerujOferte(prefiksy, conf.CzyOferowane, conf.CzyCalaOferta, conf.Waluta, conf.NrFilii, conf.Sciezka, conf.BazaCzyCSV, true, bWorker, e, conf.CzyOferowaneArtykul);
            if ( Komunikaty.Count > 0 ) {
                // A report is written only when notices were collected. The file name comes from
                // DateTime.Now.ToString() with '\', '/' and ':' turned into '_', so a time such as
                // 14:30:05 becomes 14_30_05.
                StreamWriter sw = new StreamWriter(conf.Sciezka + "\\Raport wykonania_" + DateTime.Now.ToString().Replace("\\", "_").Replace("/", "_").Replace(":", "_") + ".txt");
                foreach ( String k in Komunikaty ) {
                    sw.WriteLine(k);
                }
                sw.Close();
            }
        }

        //===================================================
        public void GenerujOferte(String[] arrayPrefiksow, Boolean oferowane, Boolean calaOferta, String waluta, Int32 idFilia, String sciezka, Boolean baza_csv, Boolean konsola, BackgroundWorker bWorker, DoWorkEventArgs e, Boolean oferowaneArtykul) {

            // The culture's format is cloned because it may be read-only. Setting the separator to
            // '.' lets server numbers such as "12.5" parse whatever the UI culture is.
            System.Globalization.NumberFormatInfo formatLiczby = (System.Globalization.NumberFormatInfo)System.Globalization.CultureInfo.InstalledUICulture.NumberFormat.Clone();
            formatLiczby.NumberDecimalSeparator = ".";

            try {
                String sciezkaBazah2 = "bazah002.db";
                String sciezkaBazah4 = "bazah004.db";

                // Both database paths are built by joining the target folder with a backslash.
                // They are deleted, filled, packed and deleted again below.
                String bazah2 = sciezka + "\\" + sciezkaBazah2;
                String bazah4 = sciezka + "\\" + sciezkaBazah4;

                ZWGenerowanieOferty zw = new ZWGenerowanieOferty();

                Powiadomienie("Początek generowania oferty", konsola);

                CLDostawcaOnLine cldMP = CLDostawcaOnLine.ZwrocDostawceMPF(-1);
                // Without the supplier record there are no credentials for the stock service, so
                // generation stops after a notice.
                if ( cldMP == null ) {
                    Powiadomienie("Brak zdefiniowanego dostawcy SelroTro.", konsola);
                    return;
                }
                CLDostawcaMP clDostawcaMP = new CLDostawcaMP(cldMP.WS1, cldMP.WS2, cldMP.NrFiks, cldMP.NrMotonet, cldMP.Pin);

                // The currency data is expected as "flag|name|symbol|rate".
                String daneKursowe = zw.DajDaneKursoweCenyDetalicznej(waluta);
                // With no '|' the method returns without any notice.
                if ( !daneKursowe.Contains('|') ) {
                    return;
                }
                String[] parts = daneKursowe.Split('|');
                String czyDomyslna = parts[0];
                String wNazwa = parts[1];
                String wSymbol = parts[2];
                Decimal kursExportowy;
                // The rate is parsed with the current culture, not formatLiczby. The flag must be
                // T or N in either case.
                if ( !Decimal.TryParse(parts[3], out kursExportowy) || ( czyDomyslna.ToUpper() != "T" && czyDomyslna.ToUpper() != "N" ) ) {
                    Powiadomienie("Wystąpił problem z pobraniem kursu wskazanej waluty", konsola);
                    return;
                }
                // Prices are later divided by this rate, so rejecting rates below 1 also rules out
                // dividing by zero.
                if ( kursExportowy < 1 ) {
                    Powiadomienie("Błędny kurs. Sprawdź ustawienia kursów", konsola);
                    return;
                }

                Powiadomienie("Generowanie oferty dla waluty" + (czyDomyslna == "T" ? " domyślnej:" : ":") + wNazwa, konsola);

                List<IPolaCL> ListaWaluta = new List<IPolaCL>();
                // This currency table has one row holding the symbol, the name and the generation
                // time. It is written to the second database.
                MpCzesciOfertaWalutaCL mpczwal = new MpCzesciOfertaWalutaCL();
                mpczwal.WalutaSymbol = wSymbol;
                mpczwal.WalutaNazwa = wNazwa;
                mpczwal.OfertaDataWyst = System.DateTime.Now;
                ListaWaluta.Add(mpczwal);

                List<String> listaStanowNaInnychFilialach = new List<String>();


                Powiadomienie("Pobranie stanów z SelroTro", konsola);
                String[] stanySelroTro = clDostawcaMP.ZwrocStany();
                if ( stanySelroTro == null ) {
                    Powiadomienie("Nie udało się pobrać listy stanów z SelroTro", konsola);
                    return;
                }
                CLKontrahentWMP kontrah = clDostawcaMP.ZwrocInformacjieOKontrahencieObj();
                Dictionary<String, ArtykulMP> artykulySelroTro = new Dictionary<String, ArtykulMP>();
                // Each stock line is "number|stock|elid|mid|genid". The stock has its commas
                // turned into dots and is parsed with formatLiczby, so "3,00" reads as 3. A
                // malformed line throws into the outer catch. If a number appears twice, the later
                // line wins.
                foreach ( String artMP in stanySelroTro ) {
                    String[] partMP = artMP.Split('|');
                    ArtykulMP a = new ArtykulMP();
                    a.nr_motonet = partMP[0];
                    a.stan = Decimal.Parse(partMP[1].Replace(',', '.'), formatLiczby);
                    a.elid = Int32.Parse(partMP[2]);
                    a.mid = Int32.Parse(partMP[3]);
                    a.genid = Int32.Parse(partMP[4]);
                    artykulySelroTro[a.nr_motonet] = a;
                }

                // A cancel at any of these checks ends the method before any file is deleted or
                // written.
                if ( CzyPrzerwac(bWorker, e) ) {
                    return;
                }
                Powiadomienie("Pobranie listy lokalnych cen i stanów", konsola);

                Int32 faktCentralaId = idFilia;
                // An idFilia of -1 means no branch was chosen, and prices are taken for the
                // central branch id instead.
                if ( faktCentralaId == -1 ) faktCentralaId = CLListaFilii.DajIdCentrali(false);

                String[] daneCenowe = zw.DajOferteCenyStan(waluta, arrayPrefiksow, faktCentralaId,
                                                           oferowane,
                                                           KursExportowy.ZwrocKursyExportowe(),
                                                           KursDetaliczny.ZwrocKursyDetaliczne(),
                                                           PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks(),
                                                           oferowaneArtykul
                                                            );
                if ( daneCenowe == null ) {
                    Powiadomienie("Nie udało się pobrać listy lokalnych cen i stanów", konsola);
                    return;
                }


                if ( CzyPrzerwac(bWorker, e) ) {
                    return;
                }

                // Stocks for the other branches are fetched only when no single branch was chosen.
                if ( idFilia == -1 ) {
                    Powiadomienie("Pobieranie stanów na filiach", konsola);
                    listaStanowNaInnychFilialach.AddRange(zw.ZwrocStanyNaFiliach(arrayPrefiksow, oferowane, oferowaneArtykul));
                }

                if ( CzyPrzerwac(bWorker, e) ) {
                    return;
                }
                // tylkoMPStan is true only when idFilia is -1 and branch stock lines came back.
                // With idFilia 5 it is false. With idFilia -1 and an empty branch list it becomes
                // false, so local stock is added to the remote stock.
                Boolean tylkoMPStan = idFilia == -1;
                if ( listaStanowNaInnychFilialach.Count == 0 && idFilia == -1 ) {
                    tylkoMPStan = false;
                }
                
                List<IPolaCL> listaObiektowCenaPH = ZbudujListeCenStanowPH(daneCenowe, artykulySelroTro, kursExportowy, tylkoMPStan);

                
                if ( CzyPrzerwac(bWorker, e) ) {
                    return;
                }
                List<IPolaCL> listaObiektowMPOZamienniki = new List<IPolaCL>();
                List<IPolaCL> listaObiektowPrefiks = new List<IPolaCL>();
                List<IPolaCL> listaObiektowGrupyRabatowe = new List<IPolaCL>();
                List<IPolaCL> listaObiektowMPOProduktyLubAla = new List<IPolaCL>();



                if ( calaOferta ) {
                    String[] arrPrefiksy = null;
                    List<MpCzesciOfertaCL> listaObiektowMPOProdukty = new List<MpCzesciOfertaCL>();
                    Powiadomienie("Pobieranie listy artykułów", konsola);
                    // arrPrefiksy is filled through ref with "artId|replacement" lines, which
                    // become the replacements table.
                    String[] listaArtykulow = zw.DajOferteArtykuly(arrayPrefiksow, oferowane, oferowaneArtykul, ref arrPrefiksy);
                    if ( CzyPrzerwac(bWorker, e) ) {
                        return;
                    }

                    foreach ( String art in listaArtykulow ) {
                        // DajObiekt returns null for an incomplete line. Such lines are dropped
                        // and counted in the warning below.
                        MpCzesciOfertaCL mpo = MpCzesciOfertaCL.DajObiekt(art, artykulySelroTro, kontrah.TowarMp);
                        if ( mpo != null ) listaObiektowMPOProdukty.Add(mpo);
                    }

                    foreach ( String s in arrPrefiksy ) {
                        MpCzesciOfertaZamiennikiCL zam = new MpCzesciOfertaZamiennikiCL();
                        String[] parseS = s.Split('|');
                        zam.ArtId = Int32.Parse(parseS[0]);
                        zam.MpZamiennik = parseS[1];
                        listaObiektowMPOZamienniki.Add(zam);
                    }

                    if ( listaArtykulow.Length != listaObiektowMPOProdukty.Count ) {
                        Powiadomienie("UWAGA!: Niektóre artykuły pobrane z bazy danych mają niekompletne dane.", konsola);
                        Powiadomienie(String.Concat("Ilość kompletnych/wszystkie:", listaObiektowMPOProdukty.Count.ToString(), "/", listaArtykulow.Length.ToString()), konsola);
                    }
                    if ( CzyPrzerwac(bWorker, e) ) {
                        return;
                    }

                    Powiadomienie("Generowanie listy cen i artykułów w formacie Moto-Części", konsola);
                    // The list is sorted twice. The first sort gives each object its position
                    // 0..n-1 in OE order (MpOESort), and the second gives its position by name
                    // (MpSort). The list ends in name order.
                    listaObiektowMPOProdukty.Sort(new PorownanieMpCzesciOfertaCL_MpOE());

                    Int32 sortMPOE = 0;
                    foreach ( MpCzesciOfertaCL mPOCL in listaObiektowMPOProdukty ) {
                        mPOCL.MpOESort = sortMPOE;
                        ++sortMPOE;
                    }

                    listaObiektowMPOProdukty.Sort(new PorownanieMpCzesciOfertaCL_MpNazwa());

                    Int32 sortMP = 0;
                    foreach ( MpCzesciOfertaCL mPOCL in listaObiektowMPOProdukty ) {
                        mPOCL.MpSort = sortMP;
                        ++sortMP;
                    }


                    // The objects are copied one by one because List<MpCzesciOfertaCL> cannot be
                    // passed as List<IPolaCL>; generic lists are invariant.
                    foreach ( MpCzesciOfertaCL mPOCL in listaObiektowMPOProdukty ) {
                        listaObiektowMPOProduktyLubAla.Add(mPOCL);
                    }
                    if ( CzyPrzerwac(bWorker, e) ) {
                        return;
                    }
                    // Discount groups are fetched only when database files will be produced.
                    if ( baza_csv ) {
                        Powiadomienie("Pobieranie grup rabatowych", konsola);
                        String[] listaGrupyRabatowe = zw.DajOferteGrupyRabatowe();
                        foreach ( String grpRab in listaGrupyRabatowe ) {
                            MbizGrupyRabatoweCL grupa = MbizGrupyRabatoweCL.DajObiekt(grpRab);
                            if ( grupa != null ) listaObiektowGrupyRabatowe.Add(grupa);
                        }
                        // The count shown is the number of groups that could not be read, followed
                        // by the total.
                        if ( listaGrupyRabatowe.Length != listaObiektowGrupyRabatowe.Count ) {
                            Powiadomienie("UWAGA!: Nie wszystkie grupy rabatowe, pobrane z serwera, zidentyfikowały się poprawnie.", konsola);
                            Powiadomienie(String.Concat("Ilość niezidentyfikowanych/wszystkie:", ( listaGrupyRabatowe.Length - listaObiektowGrupyRabatowe.Count ).ToString(), "/", listaGrupyRabatowe.Length.ToString()), konsola);
                        }
                        if ( CzyPrzerwac(bWorker, e) ) {
                            return;
                        }
                    }
                }

                if ( CzyPrzerwac(bWorker, e) ) {
                    return;
                }
                Powiadomienie("Generowanie plików oferty", konsola);
                // All file output happens only when baza_csv is true. Otherwise the method ends
                // after building the lists and writes nothing.
                if ( baza_csv ) {
                    // Old databases and archives are removed so every table is created from
                    // scratch. Errors such as a locked file are ignored; deleting a missing file
                    // does not throw.
                    try {
                        File.Delete(bazah2);
                    } catch {
                    }
                    try {
                        File.Delete(bazah4);
                    } catch {
                    }

                    try {
                        File.Delete(sciezka + "\\bazah002.7z");
                    } catch {
                    }                    
                    try {
                        File.Delete(sciezka + "\\bazah004.7z");
                    } catch {
                    } 

                    try {
                        Directory.CreateDirectory(sciezka + "\\poprzednia_oferta");
                    } catch {
                    }

                    // Earlier self-extractors are moved into poprzednia_oferta, replacing files of
                    // the same name there.
                    foreach ( String fil in Directory.GetFiles(sciezka, "bazah*.exe") ) {
                        String fName = sciezka + "\\poprzednia_oferta\\" + Path.GetFileName(fil);
                        File.Copy(fil, fName, true);
                        File.Delete(fil);
                    }


                    if ( calaOferta ) {
                        if ( CzyPrzerwac(bWorker, e) ) {
                            return;
                        }
                        Powiadomienie("Generowanie pliku " + sciezkaBazah2, konsola);
                        // Both databases get the password made by decrypting i2 with cil plus a
                        // fixed suffix. The first database is built only for a full offer. The
                        // prefix list is never filled in this method, so its table is created
                        // empty.
                        Polacz(bazah2, HSzyfr.DecryptString(this.i2, this.cil + "KEY_SUFFIX_PLACEHOLDER"));
                        // KopiujTabele's false results are ignored; only exceptions stop the run.
                        KopiujTabele(listaObiektowMPOProduktyLubAla, typeof(MpCzesciOfertaCL));
                        KopiujTabele(listaObiektowGrupyRabatowe, typeof(MbizGrupyRabatoweCL));
                        KopiujTabele(listaObiektowPrefiks, typeof(MpCzesciOfertaPrefiksCL));
                        KopiujTabele(listaObiektowMPOZamienniki, typeof(MpCzesciOfertaZamiennikiCL));
                        ZakonczPoloczenie();                        

                        Powiadomienie("Plik " + sciezkaBazah2 + " zapisany w katalogu: " + sciezka, konsola);

                        if ( CzyPrzerwac(bWorker, e) ) {
                            return;
                        }
                    }
                    if ( CzyPrzerwac(bWorker, e) ) {
                        return;
                    }

                    Powiadomienie("Generowanie pliku " + sciezkaBazah4, konsola);
                    // The second database is always produced when files are written. It holds the
                    // currency row and the prices.
                    Polacz(bazah4, HSzyfr.DecryptString(this.i2, this.cil + "KEY_SUFFIX_PLACEHOLDER"));
                    KopiujTabele(ListaWaluta, typeof(MpCzesciOfertaWalutaCL));
                    KopiujTabele(listaObiektowCenaPH, typeof(MpCzesciOfertaCenyCL));

                    // The branch tables are added only for an all-branch run that actually got
                    // branch stock lines.
                    if ( idFilia == -1 && listaStanowNaInnychFilialach.Count > 0 ) {

                        String createFilie = @"create table phFilie(
									filiaId			number,
									filiaNazwa	text,
									filiaKod		text,
									filiaPokaz	text)";

                        SQLiteCommand cmdFilie = new SQLiteCommand(createFilie, this.connLite);
                        cmdFilie.ExecuteNonQuery();

                        cmdFilie = new SQLiteCommand(@"insert into phFilie(filiaId, filiaNazwa, filiaKod, filiaPokaz)
									values(@filiaId, @filiaNazwa, @filiaKod, @filiaPokaz)", this.connLite);
                        cmdFilie.Parameters.Add("@filiaId", DbType.Int32);
                        cmdFilie.Parameters.Add("@filiaNazwa", DbType.String);
                        cmdFilie.Parameters.Add("@filiaKod", DbType.String);
                        cmdFilie.Parameters.Add("@filiaPokaz", DbType.String);

                        // The first row is fixed: id -1, code "MP", shown "T". Each branch with a
                        // non-empty SkrotKatalog follows with shown "N".
                        cmdFilie.Parameters["@filiaId"].Value = -1;
                        cmdFilie.Parameters["@filiaNazwa"].Value = "SelroTro";
                        cmdFilie.Parameters["@filiaKod"].Value = "MP";
                        cmdFilie.Parameters["@filiaPokaz"].Value = "T";
                        cmdFilie.ExecuteNonQuery();


                        foreach ( CLFilia f in CLListaFilii.ZwrocWszystkieFilie().Values ) {
                            if ( f.SkrotKatalog != "" ) {
                                cmdFilie.Parameters["@filiaId"].Value = f.FiliaId;
                                cmdFilie.Parameters["@filiaNazwa"].Value = f.Nazwa;
                                cmdFilie.Parameters["@filiaKod"].Value = f.SkrotKatalog;
                                cmdFilie.Parameters["@filiaPokaz"].Value = "N";
                                cmdFilie.ExecuteNonQuery();
                            }
                        }

                        // tabela stanów                    
                        createFilie = @"create table phStany (";

                        // The first branch stock line is a header. For example "artid|F1|F2"
                        // produces create table phStany ("artid" number primary key,"F1"
                        // number,"F2" number). The artid check ignores case.
                        String[] headerFilie = listaStanowNaInnychFilialach[0].Split('|');
                        foreach ( String head in headerFilie ) {
                            if ( head.ToLower() == "artid" ) {
                                createFilie += NazwaKolumny(head) + " number primary key,";
                            } else {
                                createFilie += NazwaKolumny(head) + " number,";
                            }
                        }
                        // The comma left after the last column is cut before the closing
                        // parenthesis. The same trim is used for the insert below.
                        createFilie = createFilie.Substring(0, createFilie.Length - 1);
                        createFilie += ")";
                        cmdFilie = new SQLiteCommand(createFilie, this.connLite);
                        cmdFilie.ExecuteNonQuery();

                        // Values are bound by position. For three columns the statement ends with
                        // values (@p0,@p1,@p2), and parameter j matches header column j.
                        createFilie = @"insert into phStany (";

                        foreach ( String head in headerFilie ) {
                            createFilie += NazwaKolumny(head) + ",";
                        }

                        createFilie = createFilie.Substring(0, createFilie.Length - 1);
                        createFilie += @") values (";

                        for ( int p = 0; p < headerFilie.Length; p++ ) {
                            createFilie += "@p" + p + ",";
                        }
                        createFilie = createFilie.Substring(0, createFilie.Length - 1);
                        createFilie += @")";
                        cmdFilie = new SQLiteCommand(createFilie, this.connLite);

                        for ( int p = 0; p < headerFilie.Length; p++ ) {
                            cmdFilie.Parameters.Add("@p" + p, DbType.Decimal);
                        }

                        SQLiteTransaction trans = connLite.BeginTransaction();
                        cmdFilie.Transaction = trans;
                        // k starts at 1 to skip the header. Each field is parsed with
                        // formatLiczby, so a malformed value throws. A line with fewer fields than
                        // the header keeps the previous line's values in the remaining parameters.
                        for ( int k = 1; k < listaStanowNaInnychFilialach.Count; k++ ) {
                            headerFilie = listaStanowNaInnychFilialach[k].Split('|');
                            for ( int j = 0; j < headerFilie.Length; j++ ) {
                                cmdFilie.Parameters[j].Value = decimal.Parse(headerFilie[j], formatLiczby);
                            }
                            cmdFilie.ExecuteNonQuery();
                            // Rows are committed every 1000. For 2500 data rows there are commits
                            // at k=1000 and k=2000, and the last 500 are committed after the loop.
                            if ( k % 1000 == 0 ) {
                                trans.Commit();
                                trans = connLite.BeginTransaction();
                            }
                        }

                        trans.Commit();
                    }


                    ZakonczPoloczenie();

                    Powiadomienie("Plik " + sciezkaBazah4 + " zapisany w katalogu: " + sciezka, konsola);

                    Powiadomienie("Pliki oferty zostały wygenerowane", konsola);
                    Powiadomienie("Pakowanie plików oferty", konsola);

                    // The archives are quiet console self-extractors that overwrite existing files
                    // without asking and have no default extract directory.
                    SelfExtractorSaveOptions opts = new SelfExtractorSaveOptions();
                    opts.Flavor = SelfExtractorFlavor.ConsoleApplication;
                    opts.Quiet = true;
                    opts.DefaultExtractDirectory = null;
                    opts.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;

                    if ( calaOferta ) {
                        // For currency "EUR" this gives bazah002EUR.exe, holding both databases,
                        // and bazah004EUR.exe below, holding only the second.
                        using ( ZipFile zip = new ZipFile() ) {
                            // The empty directory argument puts the file at the root of the
                            // archive.
                            zip.AddFile(bazah2, "");
                            zip.AddFile(bazah4, "");
                            zip.SaveSelfExtractor(sciezka + "\\bazah002" + waluta + ".exe", opts);
                        }
                    }

                    using ( ZipFile zip = new ZipFile() ) {
                        zip.AddFile(bazah4, "");
                        zip.SaveSelfExtractor(sciezka + "\\bazah004" + waluta + ".exe", opts);
                    }

                    // The raw database files are removed after packing, so only the executables
                    // remain in the folder.
                    if ( calaOferta ) {
                        File.Delete(bazah2);
                    }
                    File.Delete(bazah4);

                    Powiadomienie("Pliki zostały spakowane", konsola);
                }
            } catch ( Exception ex ) {
                // The file is opened in append mode in the current working directory, not in the
                // target folder. It gets the time, message, stack trace and inner message.
                StreamWriter sw = new StreamWriter("bledy_genof.txt", true);
                sw.WriteLine(DateTime.Now.ToString());
                sw.WriteLine(ex.Message);
                sw.WriteLine(ex.StackTrace);
                if ( ex.InnerException != null ) {
                    sw.WriteLine(ex.InnerException.Message);
                }
                sw.WriteLine("---------------------------------------------------------------");
                Powiadomienie("Wystąpił błąd. Zajrzyj do pliku bledy_genof.txt", konsola);
                sw.Close();
                // An open database is closed, which rolls back its transaction and frees the file.
                if ( connLite != null ) connLite.Close();
            }
        }
        //===================================================
        private static String NazwaKolumny(String nazwa) {
            // The name is wrapped in double quotes and any quote inside is doubled, so ab"c
            // becomes "ab""c". This keeps header names from the server usable as SQLite
            // identifiers.
            return "\"" + nazwa.Replace("\"", "\"\"") + "\"";
        }
        //===================================================
        public void GenerujCSVArtykuly(String[] arrayPrefiksow, Boolean oferowane, Boolean calaOferta, String waluta, Int32 idFilia, String sciezka, BackgroundWorker bWorker, DoWorkEventArgs e) {
        }

        //===================================================
        public void GenerujArtykulyExportSkr(Int32 idKontrahenta, Int32 nr_magazynu, String[] arrayPrefiksow, Boolean oferowane, Boolean niezerowe, String waluta, String kontrahentNazwa, String sciezka, BackgroundWorker bWorker, DoWorkEventArgs e) {
            // Writes cennikSkr.csv for one contractor and warehouse from lines of at least five
            // '|'-separated fields.
            ZWGenerowanieOferty zw = new ZWGenerowanieOferty();
            Powiadomienie("Pobieranie listy artykułów");
            String[] artykuly = zw.DajOferteCenyExportSkr(idKontrahenta, waluta, arrayPrefiksow, oferowane, nr_magazynu, niezerowe, false);
            if ( artykuly == null ) {
                Powiadomienie("Nie udało się pobrac oferty");
                return;
            }
            if ( CzyPrzerwac(bWorker, e) ) {
                return;
            }
            Powiadomienie("Lista artykułów została pobrana");
            if ( CzyPrzerwac(bWorker, e) ) {
                return;
            }

            // FileMode.Create replaces any existing file of that name.
            FileStream pdFile = new FileStream(sciezka + "\\cennikSkr.csv", FileMode.Create);
            // The file is written in ISO-8859-2 rather than UTF-8.
            StreamWriter pdWriter = new StreamWriter(pdFile, System.Text.Encoding.GetEncoding("iso-8859-2"));

            StringBuilder builder = new StringBuilder();



            Powiadomienie("Początek generowania pliku csv");
            foreach ( String a in artykuly ) {
                String[] p = a.Split('|');
                // Each row starts with an empty first field. It is followed by three quoted text
                // fields, two unquoted fields and the contractor name unquoted, all passed through
                // FormatCSV. For "A|B|C|1|2" it has the shape ;"A";"B";"C";1;2;name.
                builder.Append(";\"");
                builder.Append(FormatCSV(p[0]));
                builder.Append("\";\"");
                builder.Append(FormatCSV(p[1]));
                builder.Append("\";\"");
                builder.Append(FormatCSV(p[2]));
                builder.Append("\";");
                builder.Append(FormatCSV(p[3]));
                builder.Append(";");
                builder.Append(FormatCSV(p[4]));
                builder.Append(";");
                builder.Append(FormatCSV(kontrahentNazwa));
                builder.Append(Environment.NewLine);
            }
            // The whole file is built in memory and written in one call.
            pdWriter.Write(builder.ToString());
            pdWriter.Close();
            pdFile.Close();
        }

        //===================================================
        public Boolean CzyPrzerwac(BackgroundWorker bWorker, DoWorkEventArgs e) {
            // Setting e.Cancel marks the worker's run as cancelled when it completes. Callers
            // return right after true, so no later phase runs.
            if ( bWorker.CancellationPending ) {
                e.Cancel = true;
                return true;
            }
            return false;
        }

        //===================================================
        private List<IPolaCL> ZbudujListeCenStanowPH(String[] arrCenPH, Dictionary<String, ArtykulMP> slownikArtykulMP, Decimal kurs, Boolean tylkoMP) {

            // Each price line is "artId|price|stock|number". The number field is read before any
            // parsing, so a line with fewer than four fields throws.
            System.Globalization.NumberFormatInfo formatLiczby = (System.Globalization.NumberFormatInfo)System.Globalization.CultureInfo.InstalledUICulture.NumberFormat.Clone();
            formatLiczby.NumberDecimalSeparator = ".";

            List<IPolaCL> listaObiektowCenaPH = new List<IPolaCL>();

            foreach ( String s in arrCenPH ) {
                String[] pca = s.Split('|');
                Int32 pha_art_id = 0;
                Decimal pha_cena = 0;
                Int32 pha_stan = 0;
                String nr_motonet = pca[3];
                ArtykulMP a = null;
                slownikArtykulMP.TryGetValue(nr_motonet, out a);
                // A line whose id, price or stock fails to parse is skipped with no notice. A
                // comma in the price is turned into a dot first.
                if ( Int32.TryParse(pca[0], out pha_art_id) &&
                      Decimal.TryParse(pca[1].Replace(',', '.'),
                                       System.Globalization.NumberStyles.Number,
                                       formatLiczby,
                                       out pha_cena) &&
                      Int32.TryParse(pca[2], out pha_stan)
                    ) {
                    MpCzesciOfertaCenyCL m = new MpCzesciOfertaCenyCL();
                    m.ArtId = pha_art_id;
                    // The local price is converted with the export rate and rounded to two places,
                    // halves away from zero. For example 100 / 4.30 = 23.2558… gives 23.26.
                    m.MpCenaNetto = Math.Round(pha_cena / kurs, 2, MidpointRounding.AwayFromZero);
                    
                    if ( tylkoMP ) {
                        if ( a == null ) {
                            m.MpStan = 0;
                        } else {
                            // The remote stock is cast to Int32, which truncates, so 2.7 becomes
                            // 2. An article with no remote entry gets 0 here, or only its local
                            // stock in the branch below.
                            m.MpStan = (Int32)a.stan;
                        }
                    } else {
                        if ( a == null ) {
                            m.MpStan = pha_stan;
                        } else {
                            m.MpStan = pha_stan + (Int32)a.stan;
                        }
                    }
                    // The stock is capped at 6. For example local 4 plus remote 5 gives 9, which
                    // is stored as 6.
                    if ( m.MpStan > 6 ) m.MpStan = 6;
                    listaObiektowCenaPH.Add(m);
                }
            }
            return listaObiektowCenaPH;
        }


        //===================================================
        public class ArtykulMP {
            public String nr_motonet;
            public Decimal stan;
            public Int32 elid;
            public Int32 mid;
            public Int32 genid;
        }
    }
}
