/*
 * Drives a SqliteService through order photos, warehouse photos and app settings, printing each
 * value read back. The prints show how status changes and setting updates land.
 */
using System;
using System.IO;
using App_Kolejki_Selronix.Services;

namespace App_Kolejki_Selronix.Example
{
    /// <summary>
    /// Calls every job of SqliteService once and prints what comes back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var db = new SqliteService();
            // The path is built here the same way rather than asked of the service, so it shows
            // where the file is expected, not where it was actually opened.
            Console.WriteLine("Baza: " + Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "database.db3"));

            db.AddPhoto("ZL/1", "/zdjecia/a.jpg", 0, "przed");
            // In a fresh database this second insert gets id 2; only this row's status changes
            // next, and the other two rows keep 0.
            int id = db.AddPhoto("ZL/1", "/zdjecia/b.jpg", 0, "po");
            db.AddPhoto("ZL/2", "/zdjecia/c.jpg", 0, "przed");
            db.ChangeStatus(id, 1);
            var zdjecie = db.GetPhoto(id);
            Console.WriteLine($"GetPhoto({id}): {zdjecie.Zlecenie} {zdjecie.Sciezka} {zdjecie.Rodzaj} status {zdjecie.Status}");
            // Lists only ZL/1 rows, a.jpg then b.jpg, so b.jpg shows status 1 while a.jpg still
            // shows 0.
            foreach (var z in db.GetPhotos("ZL/1"))
            {
                Console.WriteLine($"GetPhotos(ZL/1): {z.Id} {z.Sciezka} status {z.Status}");
            }

            int idMagazyn = db.AddMagazynPhoto("DST/1", "/magazyn/a.jpg", 0, "paleta");
            db.AddMagazynPhoto("DST/2", "/magazyn/b.jpg", 0, "paleta");
            db.ChangeMagazynPhotoStatus(idMagazyn, 2);
            var magazyn = db.GetMagazynPhoto(idMagazyn);
            Console.WriteLine($"GetMagazynPhoto({idMagazyn}): {magazyn.Dostawa} {magazyn.Sciezka} status {magazyn.Status}");
            foreach (var z in db.GetMagazynPhotos("DST/1"))
            {
                Console.WriteLine($"GetMagazynPhotos(DST/1): {z.Id} {z.Sciezka} status {z.Status}");
            }

            db.SetAppConfig("jezyk", "pl");
            db.ChangeAppConfig("jezyk", "en");
            // No drukarka row exists yet, but ChangeAppConfig still leaves one with value magazyn,
            // which the read below prints.
            db.ChangeAppConfig("drukarka", "magazyn");
            Console.WriteLine("GetAppConfig(jezyk): " + db.GetAppConfig("jezyk").Wartosc);
            Console.WriteLine("GetAppConfig(drukarka): " + db.GetAppConfig("drukarka").Wartosc);
            // Unknown names come back as null rather than throwing, so the null-conditional and
            // the fallback print null.
            Console.WriteLine("GetAppConfig(brak): " + (db.GetAppConfig("brak")?.Wartosc ?? "null"));
        }
    }
}
