using AutoMapper;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api.Models
{
    public class Culture: IConfigureAutoMapping
    {
        /// <summary>
        /// Gets or sets the Culture Id.
        /// </summary>
        public virtual long CultureId { get; set; }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        public virtual String Description { get; set; }

        /// <summary>
        /// Gets or sets the Title.
        /// </summary>
        public virtual String Title { get; set; }

        /// <summary>
        /// Configures auto mapping
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // This is a one-way map only. Members are matched by name, so renaming a property here
            // or in CultureResponse leaves it unfilled.
            config.CreateMap<Brinofen.Administration.Services.Contracts.Responses.CultureResponse, Culture>();
        }
    }
}
