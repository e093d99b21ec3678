using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.Help.Api.Models
{
    /// <summary>
    /// Represents a set of localizable content used for the localization in Help pages for both English and Spanish
    /// </summary>
    [Translation("Help")]
    public class L10N
    {
        /// <summary>
        /// This holds the Help Articles Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string HelpArticles { get { return "Help Articles"; } }

        /// <summary>
        /// This holds the Help Articles Title Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string HelpArticlesTitle { get { return "Help Articles"; } }

        /// <summary>
        /// This holds the Title Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Title { get { return "Title"; } }

        /// <summary>
        /// This holds the Search Articles Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string SearchArticles { get { return "Search Articles..."; } }

        /// <summary>
        /// This holds the Help Articles Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string HelpArticle { get { return "Help Article"; } }

        /// <summary>
        /// This holds the Menu Item Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string MenuItem { get { return "Menu Item"; } }

        /// <summary>
        /// This holds the View Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string View { get { return "View"; } }

        /// <summary>
        /// This holds the Add Article Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string AddArticle { get { return "+ Add Article"; } }

        /// <summary>
        /// This holds the Administration Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Administration { get { return "Administration"; } }

        /// <summary>
        /// This holds the Back Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Back { get { return "Back"; } }

        /// <summary>
        /// This holds the Save Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Save { get { return "Save"; } }

        /// <summary>
        /// This holds the Help Article Title Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string HelpArticleDetailTitle { get { return "Help Article Title"; } }

        /// <summary>
        /// This holds the Help Articles Short Description Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string HelpArticleDetailShortDescription { get { return "Short Description"; } }

        /// <summary>
        /// This holds the Help Articles External URL Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string HelpArticleDetailExternalURL { get { return "External URL"; } }

        /// <summary>
        /// This holds the Help Articles Menu Item Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string HelpArticleDetailMenuItem { get { return "Menu Item"; } }

        /// <summary>
        /// This holds the Pup-up Title Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string MenuItemPupUpTitle { get { return "Select Menu Item(s)"; } }

        /// <summary>
        /// This holds the Pup-up Search Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string MenuItemPupUpSearch { get { return "Search"; } }

        /// <summary>
        /// This holds the Pup-up Search Box Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string MenuItemPupUpSearchBoxText { get { return "Search for Menu Item(s)"; } }

        /// <summary>
        /// This holds the Pup-up Add Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string MenuItemPupUpAdd { get { return "Add Menu Item(s)"; } }

        /// <summary>
        /// This holds the Pup-up Cancel Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string MenuItemPopUpCancel { get { return "Cancel"; } }

        /// <summary>
        /// This holds the Cancel Edit Header Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string MenuItemCancelEdit { get { return "Cancel Edits"; } }

        /// <summary>
        /// This holds the Cancel Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string MenuItemCancelEditText { get { return "Canceling will cause your edits to not be saved. do you want to continue?"; } }

        /// <summary>
        /// This holds the Cancel Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string MenuItemCancel { get { return "Cancel"; } }

        /// <summary>
        /// This holds the Ok Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string MenuItemOk { get { return "Ok"; } }

        /// <summary>
        /// This holds the execute the Main page Save Success Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string MenuItemSaveSuccess { get { return "Help Article was successfully saved"; } }

        /// <summary>
        /// This holds the Actions Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Actions { get { return "Actions"; } }

        /// <summary>
        /// This holds the Delete Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Delete { get { return "Delete"; } }

        /// <summary>
        /// This holds the Help Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Help { get { return "Help"; } }

        /// <summary>
        /// This holds the No Acticles found Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string NoArticlesHaveBeenFound { get { return "No Articles match your search"; } }

        /// <summary>
        /// This holds the Expand Description Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string ExpandDescription { get { return "(Show more...)"; } }

        /// <summary>
        /// This holds the Collapse Description Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string CollapseDescription { get { return "(Show less...)"; } }

        /// <summary>
        /// This holds the Translation Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string Translation { get { return "Translation"; } }

        /// <summary>
        /// This holds the Select Language Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string SelectLanguage { get { return "Select Language"; } }

        /// <summary>
        /// This holds the No Language Selected Text to be displayed in English or in Spanish
        /// </summary>
        public virtual string NoLanguageSelected { get { return "No Language Selected"; } }
    }
}
