/*
 * API model for a workflow instance. It maps both from and to WorkflowResponse by matching
 * property names, so the same model can be read and sent back in the response shape.
 */
using System;
using AutoMapper;
using Brinofen.Services.Shared;
using Brinofen.Financial.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models;

public class Workflow : IConfigureAutoMapping
{
    public long? InstanceID { get; set; }
    public DateTime? BusinessDay { get; set; }
    public int? StatusID { get; set; }
    public string Description { get; set; }
    public DateTime? LatestInstanceDate { get; set; }

    public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
    {
        config.CreateMap<WorkflowResponse, Workflow>();

        config.CreateMap<Workflow, WorkflowResponse>();
    }
}
