using System;
using System.Collections.Generic;
using System.Linq;

namespace Contacts.ApplicationLayer.Managers
{
    /// <summary>
    /// Etykiety dokumentu: lista wybranych etykiet i jej zapis w jednym polu ("VIP, Hurt").
    /// </summary>
    public static class TagsManager
    {
        private const string Separator = ", ";

        public static List<object> ClearTags(List<object> tags)
        {
            return (tags ?? new List<object>()).Select(x => x?.ToString().Trim()).Where(x => !string.IsNullOrEmpty(x)).Distinct().Cast<object>().ToList();
        }

        public static string ConnectTags(List<object> tags)
        {
            return tags == null ? null : string.Join(Separator, ClearTags(tags));
        }

        public static List<object> DisconectTags(string tags)
        {
            return string.IsNullOrEmpty(tags) ? new List<object>() : ClearTags(tags.Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries).Cast<object>().ToList());
        }
    }
}
