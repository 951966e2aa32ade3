/*
 * Checks SqliteService end to end against a real SQLite file: photos per order and per delivery,
 * app settings, persistence across service instances, and what missing rows do. Each test builds a
 * fresh service in its own temporary HOME, fills it, then reads back through the service. For
 * duplicate settings it reads through a raw sqlite-net connection on the same file.
 */
using System;
using System.IO;
using System.Linq;
using App_Kolejki_Selronix.Data;
using App_Kolejki_Selronix.Services;
using SQLite;
using Xunit;

namespace App_Kolejki_Selronix.Tests
{
    /// <summary>
    /// Each test points HOME at a fresh empty folder, so SqliteService makes its own
    /// Documents/database.db3 there; the tests share HOME and stay in one class, run one at a time.
    /// </summary>
    public class SqliteServiceTests
    {
        /// <summary>
        /// xUnit builds the class anew for each test, so every test gets a new empty folder and row
        /// ids start at 1.
        /// </summary>
        private readonly string home = Directory.CreateTempSubdirectory("kolejki").FullName;
        private readonly SqliteService db;

        public SqliteServiceTests()
        {
            // Must come before the service is built, because the database is expected under
            // HOME/Documents; in the other order the service would open the file under whatever
            // HOME was set before.
            Environment.SetEnvironmentVariable("HOME", home);
            db = new SqliteService();
        }

        [Fact]
        public void ZdjeciaZlecenia()
        {
            db.AddPhoto("ZL/1", "a.jpg", 0, "przed");
            int id = db.AddPhoto("ZL/1", "b.jpg", 0, "po");
            db.AddPhoto("ZL/2", "c.jpg", 0, "przed");
            // id is 2 here, so row 3 (c.jpg under ZL/2) must keep status 0, as checked below.
            db.ChangeStatus(id, 3);

            var zdjecie = db.GetPhoto(id);
            Assert.Equal(("ZL/1", "b.jpg", "po", 3), (zdjecie.Zlecenie, zdjecie.Sciezka, zdjecie.Rodzaj, zdjecie.Status));
            // Expects only the ZL/1 rows, in insertion order.
            Assert.Equal(new[] { ("a.jpg", 0), ("b.jpg", 3) }, db.GetPhotos("ZL/1").Select(z => (z.Sciezka, z.Status)));
            Assert.Equal(0, db.GetPhoto(3).Status);
        }

        [Fact]
        public void ZdjeciaMagazynu()
        {
            db.AddMagazynPhoto("DST/1", "a.jpg", 0, "paleta");
            int id = db.AddMagazynPhoto("DST/1", "b.jpg", 0, "paleta");
            db.AddMagazynPhoto("DST/2", "c.jpg", 0, "karton");
            // The warehouse table numbers its own rows the same way, so id is 2 and the DST/2 row
            // 3 keeps 0.
            db.ChangeMagazynPhotoStatus(id, 2);

            var zdjecie = db.GetMagazynPhoto(id);
            Assert.Equal(("DST/1", "b.jpg", "paleta", 2), (zdjecie.Dostawa, zdjecie.Sciezka, zdjecie.Rodzaj, zdjecie.Status));
            Assert.Equal(new[] { ("a.jpg", 0), ("b.jpg", 2) }, db.GetMagazynPhotos("DST/1").Select(z => (z.Sciezka, z.Status)));
            Assert.Equal(0, db.GetMagazynPhoto(3).Status);
        }

        [Fact]
        public void UstawieniaAplikacji()
        {
            db.SetAppConfig("jezyk", "pl");
            Assert.Equal("pl", db.GetAppConfig("jezyk").Wartosc);
            db.ChangeAppConfig("jezyk", "en");
            Assert.Equal("en", db.GetAppConfig("jezyk").Wartosc);
        }

        [Fact]
        public void BazaZostajeDlaNowegoSerwisu()
        {
            db.AddPhoto("ZL/1", "a.jpg", 1, "przed");
            db.AddMagazynPhoto("DST/1", "b.jpg", 2, "paleta");
            db.SetAppConfig("jezyk", "pl");

            // A second service over the same HOME must open the existing file rather than recreate
            // it, so the rows written through db are still there; id 1 is valid because this test
            // started empty.
            var nowy = new SqliteService();
            Assert.True(File.Exists(Path.Combine(home, "Documents", "database.db3")));
            Assert.Equal("a.jpg", nowy.GetPhoto(1).Sciezka);
            Assert.Equal("b.jpg", nowy.GetMagazynPhotos("DST/1").Single().Sciezka);
            Assert.Equal("pl", nowy.GetAppConfig("jezyk").Wartosc);
        }

        [Fact]
        public void BrakWierszaPoId()
        {
            // Each photo kind lives in its own table, so both inserts get id 1.
            db.AddPhoto("ZL/1", "a.jpg", 0, "przed");
            db.AddMagazynPhoto("DST/1", "a.jpg", 0, "paleta");
            // A missing id throws InvalidOperationException instead of returning null, unlike
            // GetAppConfig.
            Assert.Throws<InvalidOperationException>(() => db.GetPhoto(2));
            Assert.Throws<InvalidOperationException>(() => db.GetMagazynPhoto(2));
        }

        [Fact]
        public void KonfiguracjaNieznanaIPowtorzonaNazwa()
        {
            Assert.Null(db.GetAppConfig("brak"));
            // No drukarka row exists, yet after the change one can be read.
            db.ChangeAppConfig("drukarka", "magazyn");
            Assert.Equal("magazyn", db.GetAppConfig("drukarka").Wartosc);

            db.SetAppConfig("jezyk", "pl");
            // SetAppConfig does not replace an existing name: a second jezyk row is added, and
            // ChangeAppConfig then rewrites both rows.
            db.SetAppConfig("jezyk", "de");
            db.ChangeAppConfig("jezyk", "en");
            // Opened directly because GetAppConfig hands back a single row and could not show the
            // duplicates.
            var plik = new SQLiteConnection(Path.Combine(home, "Documents", "database.db3"));
            Assert.Equal(new[] { "en", "en" }, plik.Table<Konfiguracja>().Where(k => k.Nazwa == "jezyk").Select(k => k.Wartosc));
            // One drukarka row plus two jezyk rows.
            Assert.Equal(3, plik.Table<Konfiguracja>().Count());
        }
    }
}
