/*
 * Holds the English default title for the data-load screen, under its own translation key.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.DataLoad.Api.Models
{
    [Translation("DataLoad")]
    public class L10N
    {
        public virtual string DataLoad
        {
            get { return "Data Load"; }
        }
    }
}
