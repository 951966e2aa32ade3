/*
 * Wraps one synchronous sqlite-net connection to database.db3 in the documents folder and creates
 * the three tables when constructed. Photo rows keyed by Zlecenie or by Dostawa are added, listed
 * by that key, read by id and have their status changed. Konfiguracja rows serve as a name-value
 * store. Every method uses the shared connection opened in the constructor.
 */
using System;
using SQLite;
using App_Kolejki_Selronix.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Net.Http.Json;


namespace App_Kolejki_Selronix.Services
{
    public class SqliteService
    {
        protected SQLiteConnection db_conn;

        public SqliteService()
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.DoNotVerify);

            // DoNotVerify returns the path even when the folder does not exist, so it is created
            // before the database file is opened.
            System.IO.Directory.CreateDirectory(folder);

            string DatabasePath = System.IO.Path.Combine(folder, "database.db3");

            // The true argument makes sqlite-net store DateTime values as ticks.
            db_conn = new SQLiteConnection(DatabasePath, true);
            // CreateTable leaves existing tables and their rows in place, so building the service
            // again keeps stored data.
            db_conn.CreateTable<Zdjecia>();
            db_conn.CreateTable<Konfiguracja>();
            db_conn.CreateTable<ZdjeciaMagazyn>();
        }

        public Zdjecia GetPhoto(int Id)
        {
            // First throws InvalidOperationException when no row has this id.
            return db_conn.Table<Zdjecia>().Where(x => x.Id == Id).First();
        }

        public List<Zdjecia> GetPhotos(string nrZlecenia)
        {
            return db_conn.Table<Zdjecia>().Where(x => x.Zlecenie.Equals(nrZlecenia)).ToList();
        }

        public int AddPhoto(string nrZlecenia, string zdjeciaSciezka, int status, string rodzaj)
        {
            db_conn.Insert(new Zdjecia { Zlecenie = nrZlecenia, Sciezka = zdjeciaSciezka, Status = status, Rodzaj = rodzaj});
            // Returns the table's total row count, not the id of the inserted row.
            return db_conn.Table<Zdjecia>().Count();
        }

        public void ChangeStatus(int Id, int status)
        {
            // The UPDATE is run through Query; it yields no rows and its result is discarded.
            db_conn.Query<Zdjecia>("Update Zdjecia SET status = ? WHERE Id = ?", status, Id);
        }

        public Konfiguracja GetAppConfig(string nazwa)
        {
            var cfg = db_conn.Table<Konfiguracja>().Where(x => x.Nazwa.Equals(nazwa)).ToList();

            // Returns null when the name is absent; when several rows share the name, the first
            // row listed is returned.
            if (cfg.Any())
            {
                return cfg.First();
            }
            else
            {
                return null;
            }
        }

        public void SetAppConfig(string nazwa, string wartosc)
        {
            // Always inserts, even when the name already exists, whereas ChangeAppConfig updates
            // an existing name.
            db_conn.Insert(new Konfiguracja { Nazwa = nazwa, Wartosc = wartosc });
        }

        public void ChangeAppConfig(string nazwa, string wartosc)
        {
            var cfg = db_conn.Table<Konfiguracja>().Where(x => x.Nazwa.Equals(nazwa)).ToList();
            if (cfg.Any())
            {
                // Updates every row with this name.
                db_conn.Query<Konfiguracja>("Update Konfiguracja SET Wartosc = ? WHERE Nazwa = ?", wartosc , nazwa);
            }
            else
            {
                db_conn.Insert(new Konfiguracja { Nazwa = nazwa, Wartosc = wartosc });
            }
        }

        //Zdjenia dla Magazyn
        public ZdjeciaMagazyn GetMagazynPhoto(int Id)
        {
            // Throws InvalidOperationException when the id is absent, like GetPhoto.
            return db_conn.Table<ZdjeciaMagazyn>().Where(x => x.Id == Id).First();
        }

        public List<ZdjeciaMagazyn> GetMagazynPhotos(string nrDostawy)
        {
            return db_conn.Table<ZdjeciaMagazyn>().Where(x => x.Dostawa.Equals(nrDostawy)).ToList();
        }

        public int AddMagazynPhoto(string nrDostawy, string zdjeciaSciezka, int status, string rodzaj)
        {
            db_conn.Insert(new ZdjeciaMagazyn { Dostawa = nrDostawy, Sciezka = zdjeciaSciezka, Status = status, Rodzaj = rodzaj });
            // As in AddPhoto, this is the row count, not the new id.
            return db_conn.Table<ZdjeciaMagazyn>().Count();
        }

        public void ChangeMagazynPhotoStatus(int Id, int status)
        {
            db_conn.Query<ZdjeciaMagazyn>("Update ZdjeciaMagazyn SET status = ? WHERE Id = ?", status, Id);
        }
    }
}
