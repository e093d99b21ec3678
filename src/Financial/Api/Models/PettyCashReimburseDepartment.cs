/*
 * Holds a department that petty cash can be reimbursed to, with its id, name, type and code. It is
 * filled only from the department response contract.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;

using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class PettyCashReimburseDepartment : IConfigureAutoMapping
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Response <--> Model
            config.CreateMap<PettyCashReimburseDepartmentResponse, PettyCashReimburseDepartment>();
        }
    }
}
