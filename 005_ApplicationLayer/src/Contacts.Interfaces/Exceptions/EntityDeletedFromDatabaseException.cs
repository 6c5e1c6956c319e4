using System;

namespace Contacts.Interfaces.Exceptions
{
    /// <summary>
    /// Edytowany obiekt został w międzyczasie usunięty z bazy danych.
    /// </summary>
    public class EntityDeletedFromDatabaseException : Exception
    {
        public EntityDeletedFromDatabaseException(string message) : base(message)
        {
        }
    }
}
