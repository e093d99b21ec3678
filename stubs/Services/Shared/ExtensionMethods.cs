// Stand-in for the service tier's shared extension methods.
using System;
using System.Collections.Generic;

namespace Brinofen.Services.Shared.ExtensionMethods
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
