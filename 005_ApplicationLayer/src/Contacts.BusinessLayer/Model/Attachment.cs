using System;
using Contacts.BusinessLayer.Common;

namespace Contacts.BusinessLayer.Model
{
    /// <summary>
    /// Załącznik (kontaktu, czynności, oferty): plik z opisem, kto i kiedy go dodał, stan względem bazy danych.
    /// </summary>
    public abstract partial class Attachment
    {
        public int Id { get; set; }
        public string FileName { get; set; }
        public byte[] File { get; set; }
        public DateTime AddTime { get; set; }
        public int UserId { get; set; }
        public string UserInfo { get; set; }
        public string Description { get; set; }
        public string TemporaryFilePath { get; set; }
        public ObjectState State { get; set; }

        /// <summary>
        /// Kopia wiersza z bazy (z właścicielem, bez pliku tymczasowego i opisu użytkownika), z podaną zawartością pliku.
        /// </summary>
        public Attachment CopyRow(byte[] file)
        {
            var copy = (Attachment)MemberwiseClone();
            copy.File = file;
            copy.UserInfo = null;
            copy.TemporaryFilePath = null;
            copy.State = ObjectState.Unchanged;
            return copy;
        }
    }
}
