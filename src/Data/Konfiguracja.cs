/*
 * Maps the Konfiguracja SQLite table, storing one text value per setting name under an
 * auto-incremented id.
 */
using SQLite;

namespace App_Kolejki_Selronix.Data
{
    [Table("Konfiguracja")]
    public class Konfiguracja
    {
        [PrimaryKey, AutoIncrement, Column("id")]
        public int Id { get; set; }

        [Column("nazwa")]
        public string Nazwa { get; set; }

        [Column("wartosc")]
        public string Wartosc { get; set; }

    }
}
