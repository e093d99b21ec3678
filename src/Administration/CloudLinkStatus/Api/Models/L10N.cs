/*
 * Holds the CloudLink status page's English labels under the translation key "CloudLinkStatus".
 * Each property returns a fixed string and is virtual, so a subclass can override it.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.CloudLinkStatus.Api.Models
{
    /// <summary>
    /// Localization for Cloud Link page
    /// </summary>
    [Translation("CloudLinkStatus")]
    public class L10N
    {
        public virtual string Instance
        {
            get
            {
                return "Instance";
            }
        }

        public virtual string Status
        {
            get
            {
                return "Status";
            }
        }

        public virtual string PageTitle
        {
            get
            {
                return "CloudLink Status";
            }
        }

    }
}
