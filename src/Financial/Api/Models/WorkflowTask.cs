/*
 * Describes one task in a running workflow instance: its status, sequence position, mobile text
 * and link. It also holds the switches for completing, rolling back, overriding and read-only
 * access. It maps both ways with the task response contract by matching property names.
 */
using System;
using AutoMapper;
using Brinofen.Services.Shared;

using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class WorkflowTask : IConfigureAutoMapping
    {
        public long InstanceID { get; set; }
        public long WorkflowStatusID { get; set; }
        public long TaskID { get; set; }
        public int StatusID { get; set; }
        public long SequenceNo { get; set; }
        public String MobileDescription { get; set; }
        public String MobileActionLink { get; set; }
        public bool AllowComplete { get; set; }
        public bool RollbackDisabled { get; set; }
        public bool Override { get; set; }
        public bool ConfirmComplete { get; set; }
        /// <summary>
        /// Nullable, so a task can carry no parent id.
        /// </summary>
        public long? TaskParentID { get; set; }
        public bool AllowReadOnlyAccess { get; set; }

        /// <summary>
        /// Provides a way to configure the auto mapping between this model and other data transfer objects
        /// </summary>
        /// <param name="config">the configuration to use</param>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Response <--> Model
            config.CreateMap<WorkflowTaskResponse, WorkflowTask>();
            config.CreateMap<WorkflowTask, WorkflowTaskResponse>();
        }
    }
}
