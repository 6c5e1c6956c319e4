namespace Contacts.BusinessLayer.Enums
{
    /// <summary>
    /// Rodzaj wpisu kalendarza w polu Type czynności. Zadania (4) nie są czynnościami kontaktu ani wyników wyszukiwania.
    /// </summary>
    public enum ActivityType
    {
        Task = 4
    }
}
