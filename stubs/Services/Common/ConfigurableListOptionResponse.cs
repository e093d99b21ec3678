// Stand-in for the Administration service tier's configurable list option response.
namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class ConfigurableListOptionResponse
    {
        public int Id { get; set; }
        /// <summary>The id of the option's translation in Language, 0 where none is stored.</summary>
        public long LocalisationId { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public string ListType { get; set; }
        public string Language { get; set; }
        /// <summary>The text shown: the translation in Language, else the description.</summary>
        public string Value { get; set; }
    }
}
