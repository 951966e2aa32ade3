/*
 * Maps the Zdjecia SQLite table, holding one row per photo path, tied by text to a Zlecenie value,
 * with a kind, description, integer status and error text.
 */
using SQLite;

namespace App_Kolejki_Selronix.Data
{
    [Table("Zdjecia")]
    public class Zdjecia
    {
        [PrimaryKey, AutoIncrement, Column("id")]
        public int Id { get; set; }

        /// <summary>
        /// GetPhotos in SqliteService selects rows by exact equality on this value.
        /// </summary>
        [Column("zlecenie")]
        public string Zlecenie { get; set; }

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
