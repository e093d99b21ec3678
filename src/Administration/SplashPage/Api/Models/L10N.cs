/*
 * Holds the default English texts for the splash page editor as overridable virtual properties,
 * grouped under the translation key "SplashPage", with each getter returning a fixed string. The
 * item allocation texts use the same class name L10N, so the namespace and key keep the two sets
 * apart.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models
{
    [Translation("SplashPage")]
    public class L10N
    {
        public virtual string SplashPage { get { return "Splash Page"; } }
        public virtual string SplashPageEditor { get { return "Splash Page Editor"; } }
        public virtual string AddSplashPage { get { return "Add Splash Page"; } }
        public virtual string Description { get { return "Description"; } }
        public virtual string IntroductionDiscontinueDates { get { return "Introduction / Discontinue Dates"; } }
        public virtual string ZoneTypeZoneName { get { return "Zone Type / Zone Name"; } }
        public virtual string AddPage { get { return "Add Page"; } }
        public virtual string SearchSplashPages { get { return "Search Splash Pages"; } }
        public virtual string SplashPageSaved { get { return "Splash Page Saved Successfully"; } }
        /// <summary>
        /// The text is returned exactly as written, with no spaces around the ampersand.
        /// </summary>
        public virtual string SaveAndClose { get { return "Save&Close"; } }
        public virtual string Back { get { return "Back"; } }
        public virtual string View { get { return "View"; } }
        public virtual string Continue { get { return "Continue"; } }
        public virtual string Active { get { return "Active"; } }
        public virtual string Inactive { get { return "Inactive"; } }
        /// <summary>
        /// The property is named All, but its text is "All Splash Pages".
        /// </summary>
        public virtual string All { get { return "All Splash Pages";  } }
        public virtual string InformHome { get { return "InFORM Home"; } }
        public virtual string SelectZone { get { return "Select Zone"; } }
        public virtual string IntroductionDate { get { return "Introduction Date"; } }
        public virtual string DiscontinueDate { get { return "Discontinue Date"; } }
        public virtual string LocationAll { get { return "Location - All"; } }
        /// <summary>
        /// The 2 megabyte figure exists only inside the text; this class exposes no numeric value
        /// for it.
        /// </summary>
        public virtual string MaxImageSize { get { return "Please select a file no larger than 2 megabytes";  } }
        public virtual string Zone { get { return "Zone";  } }
        public virtual string Status { get { return "Status";  } }
        public virtual string Cancel { get { return "Cancel";  } }
        public virtual string EditsHaveNotBeenSaved { get { return "Your edits have not been saved and will be lost if you leave this page.";  } }
    }
}
