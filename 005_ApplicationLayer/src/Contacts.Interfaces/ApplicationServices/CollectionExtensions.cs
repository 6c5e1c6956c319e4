/*
 * Two small extension helpers: one adds many items to an ObservableCollection, the other runs an
 * action on each item of a sequence.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Contacts.Interfaces.ApplicationServices
{
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                // Items are added one by one, so each one raises its own change notification.
                collection.Add(item);
            }
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
