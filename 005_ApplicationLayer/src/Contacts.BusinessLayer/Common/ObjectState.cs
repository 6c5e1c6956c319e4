namespace Contacts.BusinessLayer.Common
{
    /// <summary>
    /// Stan obiektu podrzędnego (załącznika) względem bazy danych.
    /// </summary>
    public enum ObjectState
    {
        Unchanged,
        New,
        Modified,
        Deleted
    }
}
