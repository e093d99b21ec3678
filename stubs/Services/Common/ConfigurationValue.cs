// Stand-in for the service tier's configuration value: a stored text read as the type asked for.
using System;
using System.Globalization;

namespace Brinofen.Services.Shared.Contracts.Services
{
    public class ConfigurationValue
    {
        public ConfigurationValue(string value)
        {
            Value = value;
        }

        public string Value { get; }

        /// <summary>The value converted to T, or T's default where none is stored.</summary>
        public T As<T>()
        {
            return string.IsNullOrEmpty(Value) ? default(T) : (T)Convert.ChangeType(Value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
