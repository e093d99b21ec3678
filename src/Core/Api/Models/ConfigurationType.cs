/*
 * Names the configuration settings by explicit integer IDs, and prefixes such as Ordering_,
 * Inventory_, Financial_ and MobileAdmin_ group them by area. Because every member has a fixed
 * value, the number defines the setting, not the member's position. Members can therefore be
 * reordered safely, but changing a value changes which setting the name refers to. An int that
 * matches no member still casts to this type without error; the result simply has no name.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    public enum ConfigurationType
    {
        Customisation_SetInUseForItems = 84,
        Customisation_SetInUseForSalesItems = 85,
        /// <summary>
        /// An area need not share one number range; Ordering alone spans 19xx values here and 805xx
        /// values below.
        /// </summary>
        Ordering_SetOrderQuantityToZero = 1915,
        Ordering_ShowASNDiscrepancyNotification = 1939,
        Ordering_ShowSuggestedDetails = 1940,
        Ordering_ShowMinMaxValues = 1942,
        Ordering_MobileReceiveOrder_DisablePartialReceive = 1950,
        Ordering_CorrectOnHandWithinOrder = 1960,
        Ordering_AllowDefaultOrderQuantity = 80501,
        Ordering_CheckOpenTransfers = 80502,
        Ordering_CheckOpenOrders = 80503,
        Ordering_DuplicateOrderToleranceCheck = 80504,
        Ordering_MarkItemsForReview = 80505,
        Ordering_MaxDaysInTheFuture = 80506,
        Ordering_CorrectOnHand_DisplayMetricUnits = 80507,
        Ordering_AllowAccessToMaintainOrderGuide = 80508,
        Ordering_AllowAccessToOrderSettings = 80509,
        Ordering_PromptUserForCoverUntilDate = 80510,
        Ordering_AlertForNegativeOnHand = 80511,
        Ordering_CheckMultiOrderItemRatios = 80512,
        Ordering_HoursBeforeDraftExpires = 80514,
        Ordering_AllowAccessToSetupScheduledOrders = 80515,
        /// <summary>
        /// Declared after 80515 but valued 80513; declaration position has no effect on a member's
        /// value.
        /// </summary>
        Ordering_ScheduledOrders_PreviousOrderThreshold = 80513,
        Ordering_AlertForKeyItems = 80517,
        Ordering_UseProcessingTimes = 80518,
        Ordering_CanUpdateSafetyStock = 80519,
        PettyCash_ReimbursementGLAccountNumber = 2818,
        PettyCash_FloatCountVarianceGLAccountNumber = 2819,
        PettyCash_CustomerSalesGLAccountNumber = 2820,
        StockCount_ShowPopupForPendingOrders = 3302,
        CashUp_LargeVarianceThreshold = 3401,
        CashManagement_SettlementDataProcessMethod = 3601,
        /// <summary>
        /// Settings with the Transfers_ and Inventory_Transfer_ prefixes both use the 315xx range.
        /// </summary>
        Transfers_TransferStoreProximityLimit = 31503,
        Inventory_Transfer_PercentageTolerance = 31504,
        Inventory_Transfer_DisplayMetricUnit = 31519,
        Operations_Forecasting_Offset_Days = 50019,
        Operations_Forecasting_Forecast_Days = 50020,
        Operations_Workflow_HideMMSWorkflow = 51003,
        Reporting_Reports_ShowCorporateCostsOnDiscountsAndSamplesReports = 60014,
        Reporting_ReportPortal_AllowAccessToReportPortal = 85000,
        Reporting_AllowAccessToSalesSummary = 85001,
        /// <summary>
        /// Inventory_Counts values (80010 to 80020) are declared after Reporting yet fall below the
        /// Ordering 805xx block, so ordering by name and ordering by value differ.
        /// </summary>
        Inventory_Counts_CountApplyDateTimeSelectionMethod = 80010,
        Inventory_Counts_ReviewUsedFixedCompare = 80011,
        Inventory_Counts_PercentageTolerance = 80012,
        Inventory_Counts_CheckForOpenTransfers = 80013,
        Inventory_Counts_CheckForOpenOrders = 80014,
        Inventory_Counts_AllowCustomCounts = 80015,
        Inventory_Counts_DisplayMetricUnits = 80016,
        Inventory_Adjustments_DisplayMetricUnits = 80017,
        Inventory_Counts_PromptForDateTime = 80018,
        Inventory_Counts_ShowSuggestedCount = 80019,
        Inventory_Counts_LastCountMessageDays = 80020,
        Ordering_ReceivingConfiguration_ClearDefaults = 81001,
        /// <summary>
        /// Its value, 80520, directly follows Ordering_CanUpdateSafetyStock (80519), even though
        /// the two are declared apart.
        /// </summary>
        Ordering_CalculateMinMax = 80520,
        Events_AllowAccessToManageEvents = 83500,
        Events_NumberOfPastDaysAvailableForSelection = 83501,
        Events_AutoEventsCalenderColor = 83502,
        Events_ManualEventsCalenderColor = 83503,
        Events_SalesItemEvents_CanAccess = 83504,
        Events_SalesItemEventsCalenderColor = 83505,
        /// <summary>
        /// Its neighbour by value, Transfers_AllowPartialTransferReceive (84001), is declared much
        /// further down among the 103xxx members.
        /// </summary>
        Transfers_AllowAccessToTransfers = 84000,
        MobileAdmin_InventoryItems_AllowAccessToItemMaintenanceInventoryView = 84500,
        MobileAdmin_DownloadCenter_AllowAccessToDownloadCenterView = 84501,
        MobileAdmin_ItemMaintenance_DisplayBuildToColumn = 84502,
        MobileAdmin_ItemSettings_AllowAccessToItemSettingsView = 84503,
        MobileAdmin_ItemActivity_AllowAccessToItemActivityView = 84504,
        MobileAdmin_ItemMaintenance_DisplayProcessingTimes = 84505,
        MobileAdmin_EmployeeSetup_AllowAccess = 84507,
        MobileAdmin_MaxProcessingTimeHours = 84508,
        Inventory_Adjustment_FoodDonations_CanAccess = 85500,
        Inventory_AdjustmentHistory_AllowPdfDownload = 85501,
        Mobile2_AllowSSOToM2 = 86000,
        Mobile2_EnableOrdering = 86001,
        Mobile2_EnableInventoryTransfers = 86002,
        Mobile2_EnableInputInventoryAdjustments = 86004,
        Mobile2_EnableFinancialCustomers = 86005,
        Core_SystemSetup_UseFederationIDForSSO = 91000,
        Core_SystemSetup_DefaultDateType = 91005,
        Core_SystemSetup_NoDaysForOpenDaySearch = 91006,
        Core_SystemSetup_EnableFive9Webchat = 91018,
        Administration_InventoryItems_UseDailyStockBalanceForInventoryValuation = 100009,
        Administration_InventoryItems_CostTolerance = 100023,
        Administration_InventoryItems_AllowAccessToItemMaintenance = 100050,
        Administration_InventoryItems_AllowExportofItemMaintenance = 100051,
        Administration_InventoryItems_UseInFORMVendorItemAssignment = 100052,
        /// <summary>
        /// Forecasting (2719) sits between six-digit Administration values and five-digit Financial
        /// values; no numeric sequence holds in this stretch.
        /// </summary>
        Forecasting_SalesItemEvaluator_AllowAccess = 2719,
        Financial_Deposits_BankingCloseVersion = 40625,
        Financial_HeadOfficeReconciliation_DayCharacteristicForecastEventPercentageTolerance = 43504,
        Financial_Deposits_AchAmount = 40628,
        Banking_DisallowDepositWhenDailyBankingRecordAuthorised = 3700,
        /// <summary>
        /// From here the Administration_ and EndOfMonth_ members run through 103003 to 103021, with
        /// 84001 interleaved between 103016 and 103017.
        /// </summary>
        Administration_AllowAccessToCustomerManagement = 103003,
        Administration_AllowAccessToOffsiteSalesManagement = 103004,
        Administration_UseSmartyStreetsValidation = 103005,
        Administration_CanAccessEndOfMonth = 103006,
        Administration_RunFinalizeDayValidationOnPageLoad = 103007,
        Administration_AllowAccessToEndOfMonth = 103008,
        Financial_CustomerSales_AllowAccess = 103009,
        Administration_AllowAccessToOrderDeliverySchedule = 103010,
        EndOfMonth_Operator_Filtered_Category = 103011,
        EndOfMonth_ZoneType_For_ExpenseTransfer = 103012,
        Financial_CollectedSales_AllowAccess = 103013,
        EndOfMonth_Filtered_Reports = 103014,
        EndOfMonth_Filtered_Sections = 103015,
        Administration_WorkflowInMobile = 103016,
        Transfers_AllowPartialTransferReceive = 84001,
        Administration_PaidInOut_DeliveryTipGLCode = 103017,
        Administration_AllowFinalizeDayWithoutWorkflow = 103018,
        EndOfMonth_DalleRel_Filtered_Category = 103019,
        Administration_FinancialValidation_CashierIDsToIgnore = 103020,
        Administration_ShowItemsPerPageDropdown = 103021,
        /// <summary>
        /// C# allows the trailing comma after the last member, so new members can be appended
        /// without editing this line.
        /// </summary>
        SessionManagement_MinutesRemainingBeforeTimeoutWarning = 3501,
    }
}
