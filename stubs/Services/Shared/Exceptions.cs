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

    /// <summary>A rule of the request's state does not hold; the web application answers 412.</summary>
    public class PreconditionFailedException : Exception
    {
        public PreconditionFailedException(string message) : base(message)
        {
        }
    }
}
