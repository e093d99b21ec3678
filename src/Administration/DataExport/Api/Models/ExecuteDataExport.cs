/*
 * Request body for starting an export; its registered map turns it into the service's
 * ExecuteExportRequest, copying same-named members.
 */
using AutoMapper;
using Brinofen.Legacy.Services.Contracts.Requests;
using Brinofen.Services.Shared;
using System;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.Administration.DataExport.Api.Models
{
    public class ExecuteDataExport : IConfigureAutoMapping
    {
        /// <summary>
        /// Any posted value is overwritten by the controller with the signed-in user's id after
        /// mapping.
        /// </summary>
        public long ExecutingUserId { get; set; }

        public int TaskNameId { get; set; }

        public string TaskName { get; set; }

        public DateTime ExportStartDate { get; set; }

        public DateTime ExportEndDate { get; set; }

        public XsltExportOutputType SendOutputTo { get; set; }

        public List<long> EntityIds { get; set; }

        public bool DisableStoreSelector { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // SendOutputTo is cast to its underlying int value for the request; all other members
            // map by name.
            config.CreateMap<ExecuteDataExport, ExecuteExportRequest>()
                .ForMember(p => p.SendOutputTo, x => x.MapFrom(y => (int)y.SendOutputTo));
        }
    }
}
