/*
 * Holds one reimbursement subject as an id, name and code, filled from
 * PettyCashReimburseSubjectResponse by name matching. No reverse map is registered here.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class PettyCashReimburseSubject : IConfigureAutoMapping
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<PettyCashReimburseSubjectResponse, PettyCashReimburseSubject>();
        }
    }
}
