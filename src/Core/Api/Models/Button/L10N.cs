/*
 * Shared English captions for common buttons under the translation key Button, each virtual so a
 * subclass can override it.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Core.Api.Models.Button
{
    [Translation("Button")]
    public class L10N
    {
		public virtual string Delete => "Delete";
		public virtual string Submit => "Submit";
		public virtual string Refresh => "Refresh";
		public virtual string Back => "Back";
		public virtual string Search => "Search";
	}
}
