// Stand-in for the service tier's shared exceptions.
using System;

namespace Brinofen.Services.Shared.Exceptions
{
    /// <summary>A requested resource does not exist; the web application answers 404.</summary>
    public class MissingResourceException : Exception
    {
        public MissingResourceException(string message) : base(message)
        {
        }
    }
}
