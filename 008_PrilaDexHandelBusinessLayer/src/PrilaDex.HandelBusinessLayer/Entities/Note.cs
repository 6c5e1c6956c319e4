/*
 * Holds a note record: Id, Flag, Subtyp, Typ, Baza and Super values plus the Opis text, with no
 * logic.
 */
namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class Note
    {
        public int Id { get; set; }

        public short Flag { get; set; }

        public short Subtyp { get; set; }

        public short Typ { get; set; }

        public short Baza { get; set; }

        public int Super { get; set; }

        public string Opis { get; set; }
    }
}
