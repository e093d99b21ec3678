/*
 * The splash page model that the editor API sends and receives. AutoMapper maps into it from the
 * service's SplashContentResponse for reads, and out of it to SplashContentRequest for saves.
 */
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models
{
    using System;
    using AutoMapper;

    public class SplashPage: IConfigureAutoMapping
    {
        public virtual long Id { get; set; }
        /// <summary>
        /// ZoneId and ZoneTypeId are nullable. SplashPageController does no zone lookup for a page
        /// without a ZoneId, so that page's zone names stay as mapped.
        /// </summary>
        public virtual int? ZoneId { get; set; }
        public virtual int? ZoneTypeId { get; set; }
        public virtual string Title { get; set; }
        public virtual string Content { get; set; }
        public virtual DateTime IntroductionDate { get; set; }
        public virtual DateTime DiscontinueDate { get; set; }
        public virtual long UpdatedUserId { get; set; }
        public virtual string ZoneName { get; set; }
        public virtual string ZoneTypeName { get; set; }
        public virtual bool IsActive { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<SplashContentResponse, Models.SplashPage>();
            // Only this direction feeds PostUpdateSplashPage, and members of SplashContentRequest
            // with no matching name here are not filled.
            config.CreateMap<Models.SplashPage, SplashContentRequest>();
        }
    }
}
