namespace Brinofen.Web.UI.Config.Translations
{
    using System.Collections.Generic;
    using System.Reflection;

    using Brinofen.Foundation.Services.Contracts.QueryServices;

    /// <summary>
    /// Translates an L10N class into a culture: each label gives the stored translation of the
    /// class's [Translation] section, and its own English text where none is stored.
    /// </summary>
    public class TranslationService : ITranslationService
    {
        private readonly ILocalisationQueryService _localisationQueryService;
        private readonly IVirtualProxyFactory _virtualProxyFactory;

        public TranslationService(ILocalisationQueryService localisationQueryService, IVirtualProxyFactory virtualProxyFactory)
        {
            _localisationQueryService = localisationQueryService;
            _virtualProxyFactory = virtualProxyFactory;
        }

        public int GetLocalisationVersion()
        {
            return _localisationQueryService.GetLocalisationVersion();
        }

        public T Translate<T>(string culture) where T : new()
        {
            var proxy = _virtualProxyFactory.Create<T>();
            var section = typeof(T).GetCustomAttribute<TranslationAttribute>()?.Name ?? typeof(T).Name;
            proxy.GetType().GetField(VirtualProxyFactory.TranslationsField)
                .SetValue(proxy, GetTranslationsBySection(section, culture));
            return proxy;
        }

        public Dictionary<string, string> GetTranslationsBySection(string section, string culture)
        {
            return _localisationQueryService.GetPageTranslation(section, culture);
        }
    }
}
