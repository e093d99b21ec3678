/*
 * Gathers a banking deposit for an entity: totals, safe and drop figures, display flags, and the
 * cashier deposits, non-smart-safe deposits and ACH details under it. It is filled from
 * SmartAndNonSmartSafeResponse and mapped back into SmartAndNonSmartSafeRequest, and it registers
 * the element maps its collections need. A few read-only properties derive values from the stored
 * flags and counts, so they always follow the mapped data.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Enums;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;
using System.Collections.Generic;
using System.Web;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class SmartAndNonSmartBankingDeposit : IConfigureAutoMapping
    {

        public SmartAndNonSmartBankingDeposit()
        {

        }

        public long BankingDepositId { get; set; }

        public decimal TotalCashierDeposit { get; set; }

        public decimal ChangeFundDeposit { get; set; }

        public decimal MoniesToBeDeposited { get; set; }

        public decimal TotalDeposit { get; set; }

        public decimal BillsAcceptedBySafe { get; set; }

        public decimal ManualCashDrop { get; set; }

        public decimal ManualCheckDrop { get; set; }

        public decimal ThirdPartyACH { get; set; }

        public decimal TotalBillsAndDrops { get; set; }

        public decimal DropAmount { get; set; }

        public bool BankingCompleted { get; set; }

        public bool ShowAutoBillAmount { get; set; }

        public bool ShowManualCashAmount { get; set; }

        public bool ShowManualCheckAmount { get; set; }

        /// <summary>
        /// True when any of the three Show...Amount flags is set; for example,
        /// ShowManualCheckAmount alone still gives true. It has no setter, so it is recomputed on
        /// every read and a mapped response cannot overwrite it.
        /// </summary>
        public bool IsSmartSafe
        {
            get
            {
                return ShowAutoBillAmount || ShowManualCashAmount || ShowManualCheckAmount;
            }
        }

        /// <summary>
        /// A short rather than a bool like the other Show flags, so it can hold more than two
        /// states.
        /// </summary>
        public short ShowDropAmount { get; set; }

        public bool ShowDepositBagNo { get; set; }

        public bool ShowCashierDeposit { get; set; }

        public bool ShowRebankDeposit { get; set; }

        public bool ShowDropInfo { get; set; }

        public bool AllowDropVariance { get; set; }

        public bool CheckDropAmountEqualTopSafeAmount { get; set; }

        public string DepositBagNo { get; set; }

        public long BankingId { get; set; }

        public long EntityId { get; set; }

        public string EntityName { get; set; }

        public DateTime TransactionDate { get; set; }

        public string DepositManager { get; set; }

        public int TotalNumberOfDeposits { get; set; }

        /// <summary>
        /// Builds "manager on date", where the date is formatted with the current culture's default
        /// DateTime pattern. For example, manager name M gives "M on " followed by that date and
        /// time.
        /// </summary>
        public string LabelAlreadyDeposited
        {
            get
            {
                // A missing or empty DepositManager means no deposit was made, and gives no label.
                if (!string.IsNullOrEmpty(DepositManager))
                {
                    return string.Format("{0} on {1}", DepositManager, TransactionDate);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Needs both the auto bill flag and at least one deposit. ShowAutoBillAmount true with
        /// TotalNumberOfDeposits 0 gives false, and with 1 or more gives true. Unlike IsSmartSafe,
        /// the manual flags play no part.
        /// </summary>
        public bool IsSmartSafeDropExists
        {
            get
            {
                return ShowAutoBillAmount && TotalNumberOfDeposits >= 1;
            }
        }

        public virtual IEnumerable<CashDeposit> CashDeposits { get; set; }

        public virtual IEnumerable<DepositInfo> NonSmartSafeDeposits { get; set; }

        public virtual IEnumerable<AchDetail> AchDetails { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<CashDepositResponse, CashDeposit>();
            // Element maps for NonSmartSafeDeposits and AchDetails. AutoMapper applies them item
            // by item when the response holds same-named collections.
            config.CreateMap<DepositInfoResponse, DepositInfo>();
            config.CreateMap<AchDetailResponse, AchDetail>();
            config.CreateMap<SmartAndNonSmartSafeResponse, SmartAndNonSmartBankingDeposit>();
            // Computed getters such as IsSmartSafe are read here like any other property, so a
            // request member with the same name receives the derived value.
            config.CreateMap<SmartAndNonSmartBankingDeposit, SmartAndNonSmartSafeRequest>();
        }
    }
}
