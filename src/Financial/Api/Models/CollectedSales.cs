using System;
using AutoMapper;
using Brinofen.Services.Shared;

using Brinofen.Financial.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    /// <summary>
    /// Collected sale for one control info record, read from the service response.
    /// </summary>
    public class CollectedSales : IConfigureAutoMapping
    {
        /// <summary>
        /// Prefix of the control info for collected sales of transaction type OPShift Collected Sale
        /// </summary>
        private const string OpShiftCollectedSale = "OPShift Collected Sale";

        /// <summary>
        /// TransactionControlInfo Id, Primary Key
        /// </summary>
        public long TransactionControlInfoId { get; set; }

        /// <summary>
        /// Business day.
        /// </summary>
        public DateTime BusinessDay { get; set; }

        /// <summary>
        /// Clerk name
        /// </summary>
        public string ClerkName { get; set; }

        /// <summary>
        /// Current shift number
        /// </summary>
        public long CurrentShiftNumber { get; set; }

        /// <summary>
        /// Other info 3
        /// </summary>
        public string OtherInfo3 { get; set; }

        /// <summary>
        /// Transaction Date
        /// </summary>
        public DateTime TransactionDate { get; set; }

        /// <summary>
        /// Control info data amount
        /// </summary>
        public decimal ControlInfoAmount { get; set; }

        /// <summary>
        /// Total Applied Amount for control info id
        /// </summary>
        public decimal AppliedAmount { get; set; }

        /// <summary>
        /// Balance between ControlInfoAmount and AppliedAmount
        /// </summary>
        public decimal BalanceAmount { get; set; }

        /// <summary>
        /// Invoice Number
        /// </summary>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Control Info Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Account Name
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// Control info for collected sales. 
        /// </summary>
        public string ControlInfo { get; set; }

        /// <summary>
        /// Comma separated customer list
        /// </summary>
        public string CustomerList { get; set; }

        /// <summary>
        /// Splits the comma-separated list as is, without trimming spaces; an empty or null list
        /// gives an empty array rather than one empty entry.
        /// </summary>
        public string[] CustomerSplitIndex
        {
            get
            {
                if (!string.IsNullOrEmpty(CustomerList))
                    return CustomerList.Split(',');

                return new string[] { };
            }
        }

        /// <summary>
        /// Tender type follows the prefix and one separator character in ControlInfo.
        /// </summary>
        public string TenderType
        {
            get
            {
                if (string.IsNullOrEmpty(ControlInfo))
                {
                    return string.Empty;
                }

                var controlInfoLength = ControlInfo.Length;
                // The extra 1 skips the separator after the prefix; the prefix text itself is not
                // checked, only its length is used.
                var commonLength = OpShiftCollectedSale.Length + 1;
                var tenderTypeSubStringRangeValue = controlInfoLength - commonLength;

                // With prefix length 22, a 27-character ControlInfo yields the 4 characters from
                // index 23. A value shorter than 23 characters throws ArgumentOutOfRangeException.
                return ControlInfo.Substring(commonLength, tenderTypeSubStringRangeValue);
            }
        }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Response <--> Model
            config.CreateMap<CollectedSalesResponse, CollectedSales>();
            // Both directions are mapped, including the computed CustomerSplitIndex and TenderType
            // getters, which have no setters to receive values.
            config.CreateMap<CollectedSales, CollectedSalesResponse>();
        }
    }
}
