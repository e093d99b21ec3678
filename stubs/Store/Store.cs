// Stand-in for the back-office service tier's database: one in-memory store shared by every
// stand-in service for the life of the process, filled at start from the JSON data file that the
// StandInDataFile setting names (a path relative to the application's base directory).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Brinofen.Stubs
{
    public static class Store
    {
        private static readonly Lazy<JObject> Data = new Lazy<JObject>(Load);
        private static readonly ConcurrentDictionary<string, object> Tables = new ConcurrentDictionary<string, object>();

        /// <summary>Held by commands while they change a table.</summary>
        public static readonly object Sync = new object();

        /// <summary>The rows of a table, read once from the data file's array of that name.</summary>
        public static List<T> Table<T>(string name)
        {
            return (List<T>)Tables.GetOrAdd(name, n => Data.Value[n]?.ToObject<List<T>>() ?? new List<T>());
        }

        /// <summary>One stored value of the data file's "settings" object.</summary>
        public static T Setting<T>(string name)
        {
            var value = Data.Value["settings"]?[name];
            return value == null ? default(T) : value.ToObject<T>();
        }

        /// <summary>A detached copy of a stored row, for a caller that changes what it gets.</summary>
        public static T Copy<T>(T row)
        {
            return JObject.FromObject(row).ToObject<T>();
        }

        public static long NextId<T>(IEnumerable<T> rows, Func<T, long> id)
        {
            return rows.Select(id).DefaultIfEmpty(0).Max() + 1;
        }

        private static JObject Load()
        {
            var file = ConfigurationManager.AppSettings["StandInDataFile"];
            if (string.IsNullOrEmpty(file))
            {
                return new JObject();
            }

            // "@today", "@today-3" or "@today+2" stand for dates relative to the day the program starts,
            // "@month-1" for the first day of the month before its month.
            var month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var text = Regex.Replace(
                File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)),
                "\"@(today|month)([+-][0-9]+)?\"",
                m =>
                {
                    var offset = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0;
                    var date = m.Groups[1].Value == "today" ? DateTime.Today.AddDays(offset) : month.AddMonths(offset);
                    return "\"" + date.ToString("yyyy-MM-ddTHH:mm:ss") + "\"";
                });
            return JObject.Parse(text);
        }
    }
}
