/*
 * Represents one financial group line attached to a cash deposit, typed with the web layer's
 * OperationType and FinancialGroupStatusType enums. It is mapped in from
 * FinancialLinkedGroupResponse and out to FinancialLinkedGroupRequest. These are the element maps
 * used when CashDeposit's FinancialGroupIdList is converted.
 */
using System.Web;
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Brinofen.Web.UI.Areas.Financial.Api.Enums;
using Brinofen.Financial.Services.Contracts.Requests;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class FinancialLinkedGroup : IConfigureAutoMapping
    {
        public virtual long TransactionCashDepositFinancialID { get; set; }

        /// <summary>
        /// A short, while CashierSettlementKPI keeps its group id as a long, so a value above 32767
        /// cannot be held here.
        /// </summary>
        public virtual short FinancialGroupId { get; set; }

        public virtual string Description { get; set; }

        public virtual OperationType OperationEnum { get; set; }

        public virtual short SortOrder { get; set; }

        public virtual FinancialGroupStatusType Status { get; set; }

        public virtual short FunctionEnum { get; set; }

        public virtual decimal Amount { get; set; }

        public virtual decimal Quantity { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<FinancialLinkedGroupResponse, FinancialLinkedGroup>();
            config.CreateMap<FinancialLinkedGroup, FinancialLinkedGroupRequest>();
        }
    }
}
