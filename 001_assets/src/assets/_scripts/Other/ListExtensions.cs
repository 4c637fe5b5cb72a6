/*
 * Adds any number of items to a list in one call, through AddRange.
 */
using System.Collections.Generic;

public static class ListExtensions {

    public static void AddMany<T>(this List<T> list, params T[] elements) {
        list.AddRange(elements);
    }
}
