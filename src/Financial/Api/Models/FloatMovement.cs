using AutoMapper;
using Brinofen.Financial.Services.Contracts.Enums;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    /// <summary>
    /// Represents one movement of change fund money, with its type, amount, expected amount,
    /// running total, variance, reference and the users involved. It registers maps in both
    /// directions against both FloatMovementResponse and FloatMovementRequest, so the same shape
    /// can be read from either contract and written back to either. A property added here flows
    /// only where the contract type uses the same name.
    /// </summary>
    public class FloatMovement : IConfigureAutoMapping
    {
        public virtual long Id { get; set; }

        public virtual long EntityId { get; set; }

        public virtual ChangeFundType FloatMovementType { get; set; }

        public virtual DateTime StoreTimestamp { get; set; }

        public virtual DateTime FloatDate { get; set; }

        public virtual decimal Amount { get; set; }

        public virtual decimal ExpectedAmount { get; set; }

        /// <summary>
        /// Stored as received, not accumulated here. Earlier movements do not change it inside this
        /// class.
        /// </summary>
        public virtual decimal RunningTotal { get; set; }

        /// <summary>
        /// Manager and DeletedByUser are user models from the administration area. Mapping them
        /// depends on maps for the matching contract members, and this class does not register
        /// those.
        /// </summary>
        public virtual Administration.User.Api.Models.User Manager { get; set; }

        public virtual string WitnessName { get; set; }

        public virtual decimal Variance { get; set; }

        public virtual long ReferenceId { get; set; }

        public virtual DateTime FloatMovementDate { get; set; }

        public virtual Administration.User.Api.Models.User DeletedByUser { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<FloatMovementResponse, FloatMovement>();
            config.CreateMap<FloatMovement, FloatMovementResponse>();
            config.CreateMap<FloatMovementRequest, FloatMovement>();
            config.CreateMap<FloatMovement, FloatMovementRequest>();
        }
    }
}
