/*
 * A keyed element record with title, account number, description, kind, position and a version
 * counter. Its constructor fills defaults so that a new instance is active, has empty rather than
 * null text fields, and carries a modification time.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class StElements : EntityBase
    {
        /// <summary>
        /// AccountNo and Description start as empty strings, not null, and Active starts as true.
        /// ElementId, Position and ObjVer remain 0.
        /// </summary>
        public StElements()
        {
            Guid = default(Guid);
            Active = true;
            AccountNo = "";
            Description = "";
            // DateTime.Now is local time taken at construction, not at save.
            st_last_modified = DateTime.Now;
        }
        #region PROPERTIES

        [Key]
        public int ElementId { get; set; }

        public Guid Guid { get; set; }
        public string Title { get; set; }
        public bool Active { get; set; }
        public string AccountNo { get; set; }
        public string Description { get; set; }
        public int ElementKindId { get; set; }
        public string Shortcut { get; set; }
        public int Position { get; set; }
        public int ObjVer { get; set; }
        /// <summary>
        /// Nullable, so it can be null after construction only if set to null explicitly.
        /// </summary>
        public DateTime? st_last_modified { get; set; }

        #endregion

        private void SetPosition()
        {
        }
    }
}
