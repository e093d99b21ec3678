using System;

namespace Brinofen.Web.UI.Config.Translations
{
    /// <summary>
    /// Think of this as a label that attaches a friendly/reworked name to classes
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class TranslationAttribute: Attribute
    {
        /// <summary>
        /// Settable after construction too, so a named argument in the attribute usage can override
        /// the constructor value.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Marks a new, or changed name for the class
        /// </summary>
        public TranslationAttribute(string name)
        {
            // No null or empty check is made, so Name holds whatever was passed.
            Name = name;
        }
    }
}
