/*
 * Maps photo rows of the same shape as Zdjecia, keyed by Dostawa instead of Zlecenie.
 */
using SQLite;

namespace App_Kolejki_Selronix.Data
{
    /// <summary>
    /// Without a Table attribute, sqlite-net names the table after the class, and the raw UPDATE in
    /// ChangeMagazynPhotoStatus depends on that name.
    /// </summary>
    public class ZdjeciaMagazyn
    {
        [PrimaryKey, AutoIncrement, Column("id")]
        public int Id { get; set; }

        [Column("dostawa")]
        public string Dostawa { get; set; }

        [Column("sciezka")]
        public string Sciezka { get; set; }

        [Column("rodzaj")]
        public string Rodzaj { get; set; }

        [Column("opis")]
        public string Opis { get; set; }

        [Column("status")]
        public int Status { get; set; }

        [Column("tresc_bledu")]
        public string Tresc_bledu { get; set; }
    }
}
