/*
 * Normalises a document's tag list and turns it into ", "-joined text and back. Both directions
 * pass through ClearTags, so either form carries the same trimmed, unique, non-empty tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Contacts.ApplicationLayer.Managers
{
    /// <summary>
    /// Tagi dokumentu: lista wybranych tagów i jej zapis jako tekst "tag1, tag2".
    /// </summary>
    public static class TagsManager
    {
        private const string Separator = ", ";

        public static List<object> ClearTags(List<object> tags)
        {
            if (tags == null)
            {
                return new List<object>();
            }

            // Drops nulls, trims, drops blanks and keeps the first of case-sensitive duplicates:
            // [" a ", "a", null, ""] gives ["a"].
            return tags.Where(x => x != null).Select(x => x.ToString().Trim()).Where(x => x.Length > 0).Distinct().Cast<object>().ToList();
        }

        public static string ConnectTags(List<object> tags)
        {
            return string.Join(Separator, ClearTags(tags));
        }

        public static List<object> DisconectTags(string tags)
        {
            if (string.IsNullOrWhiteSpace(tags))
            {
                return new List<object>();
            }

            // Only the exact ", " splits, so "a, b,c" gives "a" and "b,c".
            return ClearTags(tags.Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries).Cast<object>().ToList());
        }
    }
}
