// Stand-in for the service tier's shared configuration value: the stored text, read as a type.
using System;
using System.Globalization;

namespace Brinofen.Services.Shared.Contracts.Responses
{
    public class ConfigurationResponse
    {
        public string Value { get; set; }

        /// <summary>The value converted to T, or T's default where none is stored.</summary>
        public T As<T>()
        {
            return string.IsNullOrEmpty(Value) ? default(T) : (T)Convert.ChangeType(Value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
