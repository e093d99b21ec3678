/*
 * Holds a GL account's number, name, translated name and sort position, copied by name from
 * GLAccountResponse. Number is text, so leading zeros survive.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class GLAccount : IConfigureAutoMapping
    {
        public string Number { get; set; }

        public string Name { get; set; }

        public string TranslatedName { get; set; }

        public int SortOrder { get; set; }

           public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<GLAccountResponse, GLAccount>();
        }
    }
}
