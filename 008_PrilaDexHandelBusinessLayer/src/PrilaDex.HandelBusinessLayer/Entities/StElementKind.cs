/*
 * A keyed element kind with a GUID, name, owner and shortcut, derived from EntityBase.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PrilaDex.HandelBusinessLayer.Entities
{
    public class StElementKind : EntityBase
    {
        public StElementKind() { }

        #region PROPERTIES

        /// <summary>
        /// The Key attribute makes ElementKindId the primary key.
        /// </summary>
        [Key]
        public int ElementKindId { get; set; }

        public Guid Guid { get; set; }
        public string Name { get; set; }
        public string Owner { get; set; }
        public string Shortcut { get; set; }
        #endregion
    }
}
