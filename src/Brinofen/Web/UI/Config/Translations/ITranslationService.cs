/*
 * Contract for localisation: a version number, typed translations per culture, and section
 * key-value maps.
 */
using System.Collections.Generic;

namespace Brinofen.Web.UI.Config.Translations
{
    public interface ITranslationService
    {
        int GetLocalisationVersion();

        T Translate<T>(string culture) where T : new();

        Dictionary<string, string> GetTranslationsBySection(string section, string culture);
    }
}
