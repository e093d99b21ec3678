/*
 * Contract creating parameterless-constructible instances and mapping types to proxy types.
 */
using System;

namespace Brinofen.Web.UI.Config.Translations
{
    public interface IVirtualProxyFactory
    {
        T Create<T>() where T : new();
        Type GetProxyType(Type type);
    }
}
