/*
 * Plain data carriers that implement LT5Banking interfaces for a portfolio list entry, a portfolio
 * list response, a posting and a list of TANs. Each class holds only auto-implemented properties
 * with no validation, so a caller fills them in and passes them on as the interface type. The
 * response links to entries through StatementEntries, which is typed as the entry interface and so
 * accepts any implementation. Every Dispose body is empty, so disposing frees nothing.
 */
namespace Rendazo.MeinGeld.JalreVik.Contracts.LT5Types
{
    /// <summary>
    /// Unset reference properties stay null, and unset DateTime properties hold DateTime.MinValue,
    /// so readers cannot assume a balance or date was supplied.
    /// </summary>
    public sealed class PortfListEntryImpl : LT5Banking.Interface.IPortfListEntry, System.IDisposable
    {
        public LT5Banking.Interface.IBalance AccruedInterest { get; set; }

        public LT5Banking.Interface.IBalance PricePerUnit { get; set; }

        public LT5Banking.Interface.IBalance Value { get; set; }

        public LT5Banking.Interface.IBalance InitialPricePerUnit { get; set; }

        public int AccruedInterestDays { get; set; }

        public System.DateTime DateOfPrice { get; set; }

        public string DetailsNarrative { get; set; }

        public string EntryIdentification { get; set; }

        public string ExchangeFirstCurrency { get; set; }

        /// <summary>
        /// Both rates default to 0 when unset; nothing here derives one from the other or from the
        /// two currency fields.
        /// </summary>
        public decimal ExchangeRate { get; set; }

        public decimal ExchangeRateEx { get; set; }

        public string ExchangeSecondCurrency { get; set; }

        public string IdentificationOfSecurities { get; set; }

        public string InterestRate { get; set; }

        public string ISIN { get; set; }

        public string PlaceOfPrice { get; set; }

        public string PlaceOfSafeKeeping { get; set; }

        public string PricePerUnitQualifier { get; set; }

        /// <summary>
        /// The flag and the qualifier and not-available fields below are independent, and no code
        /// keeps them consistent.
        /// </summary>
        public bool SecuritiesAvailable { get; set; }

        public string SecuritiesAvailableQualifier { get; set; }

        public string SecuritiesNotAvailableDetailsNarrative { get; set; }

        /// <summary>
        /// Kept as a string, unlike DateOfPrice and ValueDate, and never parsed here.
        /// </summary>
        public string SecuritiesNotAvailableUntilDate { get; set; }

        public string SecuritiesQualifier { get; set; }

        public decimal SecuritiesQuantity { get; set; }

        public string SecuritiesType { get; set; }

        public string SenderToReceiverInformation { get; set; }

        public string TypeOfSafeKeeping { get; set; }

        public System.DateTime ValueDate { get; set; }

        public string WKN { get; set; }

        public string ValueCurrencyCode { get; set; }

        public string ValueAmountCurrency { get; set; }

        /// <summary>
        /// Present only to satisfy IDisposable; it holds no resources.
        /// </summary>
        public void Dispose() { }
    }

    /// <summary>
    /// One set of properties serves all three response interfaces the class lists.
    /// </summary>
    public sealed class PortfListResponseImpl : LT5Banking.Response.IPortfListResponse, LT5Banking.Response.IBaseResponseNew, LT5Banking.Response.IBaseResponse, System.IDisposable
    {
        public string Message { get; set; }

        public int TransactionResult { get; set; }

        public bool DialogBeginSuccess { get; set; }

        public string ContactBlob { get; set; }

        public bool ContactChanged { get; set; }

        public string UsedTan { get; set; }

        public LT5Banking.Response.IErrorReportReply ErrorReportReply { get; set; }

        public LT5Banking.Interface.IBankInfo[] InfoList { get; set; }

        public string PreviousContactId { get; set; }

        public LT5Banking.Interface.IDialogParameters DialogParameters { get; set; }

        /// <summary>
        /// Stays null until assigned. Disposing the response does not dispose these entries.
        /// </summary>
        public LT5Banking.Interface.IPortfListEntry[] StatementEntries { get; set; }

        public string TransactionReferenceNumber { get; set; }

        /// <summary>
        /// Holds a single DateTime rather than a start and end pair.
        /// </summary>
        public System.DateTime StatementPeriod { get; set; }

        public string SafekeepingAccount { get; set; }

        public string RelatedReference { get; set; }

        public string PageNumber { get; set; }

        public string CurrentFilename { get; set; }

        public LT5Banking.Interface.IBalance FinalAmount { get; set; }

        public void Dispose() { }
    }

    /// <summary>
    /// Like the entry class, every value stays at its language default until a caller sets it.
    /// </summary>
    public sealed class PostingImpl : LT5Banking.Interface.IPosting, System.IDisposable
    {
        public LT5Banking.Interface.IAmount Amount { get; set; }

        public bool B2B { get; set; }

        public bool CanChange { get; set; }

        public bool CanDelete { get; set; }

        public bool CanInterrupt { get; set; }

        public bool Cor1 { get; set; }

        public int CostBearer { get; set; }

        public string DirDebType { get; set; }

        /// <summary>
        /// Typed as object, so any value is accepted and consumers must cast it themselves.
        /// </summary>
        public object DTA_DataRec { get; set; }

        public object DTAZV_DataRec { get; set; }

        public string EndToEndId { get; set; }

        public int ExecutionDay { get; set; }

        public System.DateTime FirstExecutionDate { get; set; }

        public System.DateTime LastScheduledDate { get; set; }

        public System.DateTime MandateDate { get; set; }

        public string MandateId { get; set; }

        public string CreditorId { get; set; }

        public int NumberOfOrders { get; set; }

        public LT5Banking.Interface.IAmount SumAmount { get; set; }

        public string OrderId { get; set; }

        public string OrderName { get; set; }

        public string PrevOrderId { get; set; }

        public LT5Banking.Interface.IAccount PayeeAccount { get; set; }

        /// <summary>
        /// PurposeLines and Purpose are separate properties, and setting one does not update the
        /// other.
        /// </summary>
        public string[] PurposeLines { get; set; }

        public string Purpose { get; set; }

        public string PurposeCode { get; set; }

        public int PeriodLen { get; set; }

        public string TimeUnit { get; set; }

        public string PrimaNoteNumber { get; set; }

        public System.DateTime RegDate_Time { get; set; }

        public bool Rejected { get; set; }

        public System.DateTime ExecutionDate { get; set; }

        public string SEPAPainDescriptor { get; set; }

        public string SEPAPainMessage { get; set; }

        public string SEPAPainInformation { get; set; }

        /// <summary>
        /// Also typed as object, with no shape enforced here.
        /// </summary>
        public object StandingOrder_Interruption { get; set; }

        public System.DateTime SubmissionDate { get; set; }

        public string TextKey { get; set; }

        public string TextKeySublement { get; set; }

        /// <summary>
        /// Booking_Date and Booking_Time are separate DateTime values, and nothing here combines
        /// them.
        /// </summary>
        public System.DateTime Booking_Date { get; set; }

        public System.DateTime Booking_Time { get; set; }

        public System.DateTime DateRejected { get; set; }

        public string IdentificationCode { get; set; }

        public System.DateTime Valuta { get; set; }

        public string PayeeID { get; set; }

        public string OrderType { get; set; }

        public bool FakeMultiRemitt { get; set; }

        public bool BatchBooking { get; set; }

        public string PstlAdrCtry { get; set; }

        public string PstlAdrLine1 { get; set; }

        public string PstlAdrLine2 { get; set; }

        public void Dispose() { }
    }

    /// <summary>
    /// Derives from MarshalByRefObject, so under .NET Framework remoting callers in another
    /// application domain reach this instance through a proxy.
    /// </summary>
    public sealed class SafeContentTanListImpl : System.MarshalByRefObject, LT5Banking.Interface.ISafeContentTanList, System.IDisposable
    {
        /// <summary>
        /// Returning null gives the object an unlimited remoting lease, so a remote proxy to it
        /// does not expire after idle time.
        /// </summary>
        public override object InitializeLifetimeService() => null;

        /// <summary>
        /// An int with no meanings defined in this class. Any value is stored as given.
        /// </summary>
        public int Flag { get; set; }

        public LT5Banking.Interface.ISafeContentTan[] Tans { get; set; }

        /// <summary>
        /// Empty body: the Tans array and its elements are not disposed or cleared.
        /// </summary>
        public void Dispose() { }
    }
}
