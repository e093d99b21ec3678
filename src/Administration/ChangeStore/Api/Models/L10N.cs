/*
 * English default texts for the store-switching screen, grouped under the translation key
 * "ChangeStore"; each property is virtual, so a subclass can return other text. StoreSelected ends
 * in a colon and a space, so text appended to it follows directly.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.ChangeStore.Api.Models
{
    [Translation("ChangeStore")]
    public class L10N
    {
        public virtual string ChangeStore => "Change Store";
        public virtual string Store => "Store";
        public virtual string Select => "Select";
        public virtual string TypeToSearch => "Type to search...";
        public virtual string UnexpectedError => "An unexpected error has occurred";
        public virtual string StoreSelected => "Store has been selected: ";
    }
}
