using System;
using Contacts.BusinessLayer.Common;

namespace Contacts.BusinessLayer.Model
{
    public partial class ContactAttachment
    {
        public int Id { get; set; }
        public int ContactId { get; set; }
        public string FileName { get; set; }
        public byte[] File { get; set; }
        public DateTime AddTime { get; set; }
        public int UserId { get; set; }
        public string UserInfo { get; set; }
        public string Description { get; set; }
        public string TemporaryFilePath { get; set; }
        public ObjectState State { get; set; }
    }
}
