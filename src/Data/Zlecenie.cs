/*
 * Declares a Zlecenie data holder with five nullable string properties and an empty
 * ZlecenieDyspozytor class; SqliteService maps neither to a table.
 */
namespace App_Kolejki_Selronix.Data
{
    public class Zlecenie
    {
        public string? indeks { get; set; }
        public string? miejsce { get; set; }
        public string? nrzlecenia { get; set; }
        public string? zmiana_asort { get; set; }
        public string? nrdostawy { get; set; }

        public Zlecenie()
        {
        }
    }

    class ZlecenieDyspozytor
    {
        public ZlecenieDyspozytor()
        {
        }
    }
}
