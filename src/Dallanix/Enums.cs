/*
 * Declares the numeric codes the program uses for platforms, document and payment states, report
 * kinds, roles, tax settings and other options, all as enums with explicit values. Because each
 * member has a fixed number, reordering members does not change the number stored or compared for
 * them, but renumbering one does. Many enums count up in odd steps from 1, and most define no
 * member for 0. A field of such a type left at its default therefore holds an unnamed 0. The five
 * enums that do name 0 make that member the default.
 */
namespace Dallanix
{
    using System;

    /// <summary>
    /// The values skip 2 and 4, so casting such an integer gives an unnamed Platform that
    /// Enum.IsDefined reports as not defined and whose ToString is just the number.
    /// </summary>
    public enum Platform
    {
        web = 1,
        ios = 3,
        android = 5
    }

    public enum PointRange
    {
        Day = 1,
        Week = 3,
        Month = 5,
        Year = 7
    }

    /// <summary>
    /// Or is 0, so an unset PredicateOperator reads as Or.
    /// </summary>
    public enum PredicateOperator
    {
        Or = 0,
        And = 1
    }

    /// <summary>
    /// Default is 0 and so is also the value of an unset PriceGroup field.
    /// </summary>
    public enum PriceGroup
    {
        Default = 0,
        ProOnly = 1,
        ProPlusUnlimited = 2,
        PremiumLimit = 3
    }

    public enum ProductDiscountTypes
    {
        Percent = 1,
        Value = 3
    }

    public enum ProductNonInventoryType
    {
        NonStockProduct = 1,
        SparepartProduct = 3,
        SampleProduct = 5,
        FreemiumProduct = 7,
        SupplyProduct = 9,
        OthersProduct = 11
    }

    public enum ProductTypes
    {
        Service = 1,
        ProductWithNoStock = 3,
        ProductWithStock = 5
    }

    /// <summary>
    /// The numbers match PurchaseStatus, so a cast between the two keeps its meaning. The exception
    /// is ApprovedAndProcessed = 9, which has no counterpart in PurchaseStatus.
    /// </summary>
    public enum PurchaseOrderStatus
    {
        Awaiting = 1,
        Approved = 3,
        Paid = 5,
        Void = 7,
        ApprovedAndProcessed = 9,
        PushPayAwaiting = 11,
        PushPayProcessed = 13,
        PushPayRejected = 15,
        PushPayPartial = 17,
        PushPayPendingPayments = 19
    }

    /// <summary>
    /// Has no member for 9, so casting PurchaseOrderStatus.ApprovedAndProcessed to this type gives
    /// an unnamed value whose ToString is "9".
    /// </summary>
    public enum PurchaseStatus
    {
        Awaiting = 1,
        Approved = 3,
        Paid = 5,
        Void = 7,
        PushPayAwaiting = 11,
        PushPayProcessed = 13,
        PushPayRejected = 15,
        PushPayPartial = 17,
        PushPayPendingPayments = 19
    }

    public enum PurchaseTaxStatus
    {
        Awaiting = 1,
        Approved = 3,
        Paid = 5,
        Void = 7,
        ApprovedAndProcessed = 9,
        /// <summary>
        /// Received is 11, the number PurchaseStatus uses for PushPayAwaiting, so a cast between
        /// those two enums turns one meaning into the other.
        /// </summary>
        Received = 11
    }

    public enum PushBillingDocTypes
    {
        /// <summary>
        /// Numbered in steps of one (1, 2, 3) rather than the odd steps used by most enums in this
        /// namespace.
        /// </summary>
        PO = 1,
        RI = 2,
        EXP = 3
    }

    public enum QueueStatus
    {
        Pending = 1,
        Execute = 3,
        Succeed = 5,
        Fail = 7
    }

    public enum QuotationAction
    {
        ApprovedAndProcessedActionBillingNote = 1,
        ApprovedAndProcessedActionInvoice = 3,
        ApprovedAndProcessedActionBillingNotePartials = 5,
        ApprovedAndProcessedActionInvoicePartials = 7
    }

    public enum QuotationStatus
    {
        Awaiting = 1,
        Approved = 3,
        ApprovedAndProcessed = 5,
        Void = 7,
        Rejected = 9,
        BillingNotePartials = 11,
        InvoicePartials = 13,
        BillingNotePartialsProcessed = 15,
        InvoicePartialsProcessed = 17,
        /// <summary>
        /// The cash-invoice states start at 41, leaving 19 to 39 unnamed between them and the
        /// earlier states.
        /// </summary>
        CashInvoicePartials = 41,
        CashInvoicePartialsProcessed = 43,
        Deposited = 45
    }

    public enum ReasonForCancelInvoice
    {
        TIVC01 = 1,
        TIVC02 = 3,
        /// <summary>
        /// Set to 99 rather than the next odd number 5, so every value from 5 to 97 is unnamed
        /// here.
        /// </summary>
        TIVC99 = 99
    }

    /// <summary>
    /// Skips 3, so no member here has the number that Approved has in PurchaseStatus and
    /// VendorStatus.
    /// </summary>
    public enum ReceiptStatus
    {
        Awaiting = 1,
        Paid = 5,
        Void = 7,
        ApprovedAndProcessed = 9
    }

    public enum ReceivableInvoiceStatus
    {
        Awaiting = 1,
        Approved = 3,
        /// <summary>
        /// ApprovedAndProcessed is 5 here, while PurchaseOrderStatus and ReceiptStatus use 9 for
        /// that name and 5 for Paid. The number alone therefore does not identify the state across
        /// these enums.
        /// </summary>
        ApprovedAndProcessed = 5,
        Void = 7,
        Delete = 9
    }

    public enum RedisQuery
    {
        DataNotFound = 1,
        Error = 3
    }

    public enum RegistrationCampaign
    {
        Gift2018 = 1
    }

    public enum RemainingCollectedType
    {
        CashShortOrOver = 1,
        CashDiscount = 3,
        /// <summary>
        /// This places the Sales* kinds in their own range, apart from the values 1 and 3.
        /// </summary>
        SalesCashShortOrOver = 51,
        SalesDiscount = 53,
        SalesBankFee = 55
    }

    /// <summary>
    /// Values are grouped by tens, with related reports taking the numbers just after a group's
    /// base. For example, Payroll is 170 and its variants run to PayrollSscSummary at 173.
    /// </summary>
    public enum ReportTypes
    {
        Sales = 10,
        SalesTeamReport = 11,
        SalesTax = 12,
        SimpleSales = 13,
        AccountReceivable = 14,
        AccountReceivableAging = 15,
        Purchase = 20,
        PurchaseTax = 21,
        AccountPayable = 22,
        AccountPayableAging = 23,
        PurchaseByProduct = 24,
        PurchaseByProductAdvance = 25,
        Clients = 30,
        Vendor = 40,
        PaymentCollection = 50,
        SalesByProduct = 60,
        SalesByProductAdvance = 61,
        SalesByPerson = 62,
        SalesByPersonAdvance = 63,
        SalesByCustomer = 64,
        SalesByCustomerAdvance = 65,
        Quotation = 70,
        BillingNote = 80,
        ReceiveInventory = 90,
        StocksReport = 91,
        GroupStockReport = 92,
        Expense = 100,
        WithHoldingTax = 110,
        ProfitAndLossOneMonth = 120,
        ProfitAndLossMultipleMonth = 121,
        Receipt = 130,
        CreditNote = 140,
        DebitNote = 150,
        TaxInvoice = 160,
        Payroll = 170,
        PayrollSummary = 171,
        PayrollGroup = 172,
        PayrollSscSummary = 173,
        ContactGrid = 180,
        ProductGrid = 190,
        ExportContact = 200,
        ExportProduct = 210,
        Receivables = 220,
        Payables = 240,
        GeneralLedger = 260,
        JournalEntry = 270,
        Payment = 280,
        InputTax = 290,
        OutputTax = 291,
        FixedAsset = 292,
        Depreciation = 293
    }

    public enum ResetStatus
    {
        Done = 1,
        RollBack = 3,
        Terminate = 5,
        Error = 7
    }

    public enum ResetType
    {
        Support = 1,
        User = 3
    }

    public enum ResponseCode
    {
        /// <summary>
        /// Success is 0, the default value, so an unset ResponseCode reads as Success rather than
        /// Error.
        /// </summary>
        Success = 0,
        Error = 1
    }

    /// <summary>
    /// Members are declared out of numeric order (3, 14, 13, 4, 12). Only the explicit values
    /// count, so the declaration order has no effect on the numbers.
    /// </summary>
    public enum RoleName
    {
        Owner = 3,
        AccountingFirm = 14,
        SeniorAccountant = 13,
        Accountant = 4,
        SalesAndPurchasingOfficer = 12
    }

    public enum Roles
    {
        Administrator = 10,
        CompanyPartner = 20,
        SuperAdmin = 30
    }

    public enum RuleCompileStatus
    {
        Pending = 1,
        Execute = 3,
        Success = 5,
        Error = 7,
        WHTWarning = 9,
        NoMoreCompile = 11,
        Ignore = 13
    }

    public enum RunningNumberType
    {
        Default = 1,
        YearMonth = 3,
        Month = 5,
        Year = 7,
        FreeHand = 9
    }

    public enum SalaryTypes
    {
        Hours = 1,
        Daily = 3,
        Monthly = 5
    }

    public enum SendEmailStatus
    {
        Sent = 1,
        NoEmail = 3
    }

    public enum SiteId
    {
        CompanyAdmin = 10,
        FreeInvoice = 20
    }

    public enum StatementColumnCSVErrorType
    {
        DateFormatError = 1,
        NotNumber = 3,
        NumberEqualOrLessThanZero = 5,
        InvalidColumnCount = 7
    }

    public enum StatementColumnCSVType
    {
        AllColumn = 1,
        Date = 3,
        Deposit = 5,
        Withdraw = 7,
        EndingBalance = 9
    }

    public enum StatementImportStatus
    {
        Success = 1,
        Duplicate = 3,
        Error = 5
    }

    public enum SubscriptionStatus
    {
        Suspend = 1,
        Unpaid = 3,
        Paid = 5,
        Terminate = 7,
        AwaitRenew = 9
    }

    public enum SupplierInvoiceStatus
    {
        /// <summary>
        /// None is 0, so an unset SupplierInvoiceStatus reads as None.
        /// </summary>
        None = 0,
        Awaiting = 1,
        WaitingForRefund = 3,
        CreatedBatchFilling = 5,
        NoRefund = 7
    }

    public enum SystemEnvironment
    {
        Development = 1,
        Production = 3,
        Staging = 5,
        PreProduction = 7
    }

    public enum TaxPayments
    {
        DeductTaxWithheld = 1,
        PaidTaxForRecipientEveryTime = 3,
        PaidTaxForRecipientOneTime = 5,
        Others = 7
    }

    public enum TaxRefundable
    {
        Yes = 1,
        No = 3,
        Maybe = 5
    }

    public enum TaxSearchTypes
    {
        CompanyName = 1,
        TaxId = 3
    }

    public enum TaxType
    {
        Percent = 1,
        Value = 3
    }

    public enum TemplateFont
    {
        ChatThai = 1,
        Rsu = 3
    }

    public enum TopDomain
    {
        TH = 10,
        COM = 20
    }

    public enum TransactionStatus
    {
        /// <summary>
        /// Delete is 0, so a TransactionStatus left at its default value reads as Delete rather
        /// than Awaiting.
        /// </summary>
        Delete = 0,
        Awaiting = 1,
        /// <summary>
        /// Approved and Void use 5 and 9, not the 3 and 7 that PurchaseStatus and VendorStatus use
        /// for those names.
        /// </summary>
        Approved = 5,
        Void = 9
    }

    /// <summary>
    /// ToString returns these names exactly as written, for example "PACKAGE_SUBSCRIPTION" for 1,
    /// and Enum.Parse matches them case-sensitively by default.
    /// </summary>
    public enum TrigCPAction
    {
        PACKAGE_SUBSCRIPTION = 1,
        PACKAGE_TERMINATION = 3,
        PACKAGE_SUSPENSION = 5,
        PACKAGE_REACTIVATION = 7,
        CHANGE_SUB_NUMBER = 9,
        SUB_SUSPENSION = 11,
        SUB_REACTIVATION = 13,
        SUB_TERMINATION = 15,
        PACKAGE_RESENDCODE = 17
    }

    public enum TutorialType
    {
        Hint = 1,
        Video = 3,
        Image = 5
    }

    public enum UpgradeType
    {
        Upgrade = 1,
        Renew = 3,
        ChangePackage = 5
    }

    public enum UploadMode
    {
        Confirm = 1,
        New = 3
    }

    public enum UsingPurpose
    {
        Dashboard = 1,
        BusinessDocuments = 3,
        ManageInventory = 5,
        AccountingTaxService = 7,
        AccountingTransactions = 9,
        ReplaceOldAccounting = 11,
        Other = 13,
        Expenses = 15,
        Payrolls = 17
    }

    /// <summary>
    /// Zero (5) and None (7) are separate named members with non-zero values. Neither is the
    /// default, which is the unnamed 0.
    /// </summary>
    public enum VatTypes
    {
        Include = 1,
        Exclude = 3,
        Zero = 5,
        None = 7
    }

    public enum VendorStatus
    {
        Awaiting = 1,
        Approved = 3,
        Paid = 5,
        Void = 7
    }

    public enum VendorType
    {
        GeneralSupplier = 1,
        CompanySupplier = 3
    }

    public enum VisitTypes
    {
        Visiter = 1,
        Register = 3
    }

    public enum WithholdingTaxStatus
    {
        Awaiting = 1,
        Approved = 3,
        /// <summary>
        /// Processed takes 5, the number that PurchaseStatus and VendorStatus give to Paid.
        /// </summary>
        Processed = 5,
        Void = 7
    }
}
