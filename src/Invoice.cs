/*
 * Client view of one invoice with its bookings and their child rows, kept as named tables in one
 * DataSet that is loaded and saved through the session under the class name "invoice". Table
 * properties look tables up by name after CheckPrepared, and each ...Row property holds a current
 * row per table, creating a detached new row on first read. AddRow copies the current parent's key
 * into a child row, then lets the base give null Int64 keys a negative temporary number and add
 * the row, so parents must be added before their children. InvoiceSearch runs invoice queries
 * under a separate class name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Threading.Tasks;

namespace Pelririo.Trams.AppServer.Client
{
    /// <summary>
    /// Key links made by AddRow: booking and attachment rows point at the current invoice row's
    /// invoiceNo, while segment, UDID, tax detail and agent booking rows point at the current
    /// booking row's bookingNo.
    /// </summary>
    public class Invoice : BaseUpdateDataset
    {
        /// <summary>
        /// Sent with every Load, Save and named method call; its text matches Table_Invoice, but
        /// the two constants are separate, so changing one does not change the other.
        /// </summary>
        protected override string ClassName => Literal_Invoice;


        const string Literal_Invoice = "invoice";
        /// <summary>
        /// Single-letter invoice type codes. "S" and "A" also occur among the submit-to codes
        /// below, so the field a value was read from decides which meaning applies.
        /// </summary>
        public const string Literal_InvoiceType_Sale = "S";
        public const string Literal_InvoiceType_Refund = "R";
        public const string Literal_InvoiceType_Adjustment = "A";

        /// <summary>
        /// Submit-to codes, stored in the booking's submitTo_LinkCode field; compare them only
        /// against that field, since the same letters mean invoice types elsewhere.
        /// </summary>
        public const string Literal_SubmitTo_ARC = "A";
        public const string Literal_SubmitTo_Supplier = "S";
        public const string Literal_SubmitTo_CommTrack = "C";

        /// <summary>
        /// Table and field names must match the names in the loaded DataSet exactly, because
        /// lookups are by string; a misspelt table name makes Dataset.Tables return null.
        /// </summary>
        const string Table_Invoice = "invoice";
        /// <summary>
        /// Invoice primary key. AddRow copies it into booking and attachment rows, so the invoice
        /// row must already have it, normally from its own earlier AddRow, before those children
        /// are added.
        /// </summary>
        public const string Field_Invoice_InvoiceNo = "invoiceNo";
        public const string Field_Invoice_Client_LinkNo = "client_LinkNo";
        public const string Field_Invoice_IssueDate = "issueDate";
        public const string Field_Invoice_Branch_LinkNo = "branch_LinkNo";
        public const string Field_Invoice_RecordLocator = "recordLocator";
        public const string Field_Invoice_PayStatus_LinkCode = "payStatus_LinkCode";
        public const string Field_Invoice_InvoiceType_LinkCode = "invoiceType_LinkCode";
        public const string Field_Invoice_InvoiceNumber = "invoiceNumber";
        public const string Field_Invoice_PartPayAmt = "partPayAmt";
        public const string Field_Invoice_InvoiceGroup = "invoiceGroup";
        public const string Field_Invoice_ARC_LinkNo = "ARC_LinkNo";
        public const string Field_Invoice_PNRCreationDate = "PNRCreationDate";
        public const string Field_Invoice_ReceivedBy = "receivedBy";
        public const string Field_Invoice_HomeHost_LinkNo = "homeHost_LinkNo";
        public const string Field_Invoice_ItinInvRemarks = "itinInvRemarks";
        public const string Field_Invoice_MarketId = "marketId";
        public const string Field_Invoice_AccountingRemarks = "accountingRemarks";
        public const string Field_Invoice_Remarks = "remarks";
        public const string Field_Invoice_ResCardNo = "resCardNo";

        const string Table_Booking = "booking";
        /// <summary>
        /// Booking primary key, copied by AddRow from the current BookingRow into segment, UDID,
        /// tax detail and agent booking rows.
        /// </summary>
        public const string Field_Booking_BookingNo = "bookingNo";

        /// <summary>
        /// Filled by AddRow from the current InvoiceRow's invoiceNo, not from anything the caller
        /// sets on the booking row.
        /// </summary>
        public const string Field_Booking_Invoice_LinkNo = "invoice_LinkNo";
        public const string Field_Booking_Vendor_LinkNo = "vendor_LinkNo";
        public const string Field_Booking_CarDesc = "carDesc";
        public const string Field_Booking_DepartDate = "departDate";
        public const string Field_Booking_FareCode = "fareCode";
        public const string Field_Booking_FinalPayDate = "finalPayDate";
        public const string Field_Booking_NumberInParty = "numberInParty";
        public const string Field_Booking_NumberOfRooms = "numberOfRooms";
        public const string Field_Booking_ResubmitDate = "resubmitDate";
        public const string Field_Booking_ReturnDate = "returnDate";
        public const string Field_Booking_TicketType_LinkNo = "ticketType_LinkNo";
        public const string Field_Booking_TravelType_LinkNo = "travelType_LinkNo";
        public const string Field_Booking_ValidAL = "validAL";
        public const string Field_Booking_OrigTicketNo = "origTicketNo";
        public const string Field_Booking_StartingTicketNo = "startingTicketNo";
        public const string Field_Booking_EndingTicketNo = "endingTicketNo";
        public const string Field_Booking_IndexNo = "indexNo";
        public const string Field_Booking_FlownCarrier = "flownCarrier";
        public const string Field_Booking_Itinerary = "itinerary";
        public const string Field_Booking_ClientPayStatus_LinkCode = "clientPayStatus_LinkCode";
        public const string Field_Booking_VendorPayStatus_LinkCode = "vendorPayStatus_LinkCode";
        public const string Field_Booking_Inter_LinkCode = "inter_LinkCode";
        public const string Field_Booking_SubmitTo_LinkCode = "submitTo_LinkCode";
        public const string Field_Booking_ClientPaidByCC = "clientPaidByCC";
        public const string Field_Booking_ClientRemarks = "clientRemarks";
        public const string Field_Booking_CommAmt = "commAmt";
        public const string Field_Booking_CommRate = "commRate";
        public const string Field_Booking_ConfirmNo = "confirmNo";
        public const string Field_Booking_FaceValue = "faceValue";
        public const string Field_Booking_FinalPayAmt = "finalPayAmt";
        public const string Field_Booking_GSTAmt = "GSTAmt";
        public const string Field_Booking_HighFare = "highFare";
        public const string Field_Booking_LowFare = "lowFare";
        public const string Field_Booking_PassengerDept = "passengerDept";
        public const string Field_Booking_PassengerName = "passengerName";
        public const string Field_Booking_QSTAmt = "QSTAmt";
        public const string Field_Booking_QSTRate = "QSTRate";
        public const string Field_Booking_RemitAmount = "remitAmount";
        public const string Field_Booking_Tax1Amt = "tax1Amt";
        public const string Field_Booking_Tax2Amt = "tax2Amt";
        public const string Field_Booking_Tax3Amt = "tax3Amt";
        public const string Field_Booking_Tax4Amt = "tax4Amt";
        public const string Field_Booking_Tax1Rate = "tax1Rate";
        public const string Field_Booking_Tax2Rate = "tax2Rate";
        public const string Field_Booking_Tax3Rate = "tax3Rate";
        public const string Field_Booking_Tax4Rate = "tax4Rate";
        public const string Field_Booking_TotalFare = "totalFare";
        public const string Field_Booking_VendorRemarks = "vendorRemarks";
        public const string Field_Booking_GSTRate = "GSTRate";
        public const string Field_Booking_TourCode = "tourCode";
        public const string Field_Booking_TicketDesig = "ticketDesig";
        public const string Field_Booking_ETicketInd = "ETicketInd";
        public const string Field_Booking_Reservation_LinkNo = "reservation_LinkNo";
        public const string Field_Booking_CommTrackCCNo = "commTrackCCNo";
        public const string Field_Booking_ConvTotalFare = "convTotalFare";
        public const string Field_Booking_ConvCommAmt = "convCommAmt";
        public const string Field_Booking_ConvTax1Amt = "convTax1Amt";
        public const string Field_Booking_ConvTax2Amt = "convTax2Amt";
        public const string Field_Booking_ConvTax3Amt = "convTax3Amt";
        public const string Field_Booking_ConvTax4Amt = "convTax4Amt";
        public const string Field_Booking_ConvGSTAmt = "convGSTAmt";
        public const string Field_Booking_ConvQSTAmt = "convQSTAmt";
        public const string Field_Booking_ConvFaceValue = "convFaceValue";
        public const string Field_Booking_ConvRemitAmt = "convRemitAmt";
        public const string Field_Booking_ConvRate = "convRate";
        public const string Field_Booking_ConvCurrCode = "convCurrCode";
        public const string Field_Booking_ConvClientGSTAmt = "convClientGSTAmt";
        public const string Field_Booking_CADDestCode = "CADDestCode";
        public const string Field_Booking_ClientGSTAmt = "clientGSTAmt";
        public const string Field_Booking_ClientGSTRate = "clientGSTRate";
        public const string Field_Booking_HomeHost_LinkNo = "homeHost_LinkNo";
        public const string Field_Booking_CommTrackCCNoEncrypt = "commTrackCCNoEncrypt";
        public const string Field_Booking_RecordLocator = "recordLocator";
        public const string Field_Booking_SplitCount = "splitCount";
        public const string Field_Booking_CCDataMasked = "CCDataMasked";
        public const string Field_Booking_Passenger_LinkNo = "passenger_LinkNo";
        public const string Field_Booking_ClientPaymentNo = "clientPaymentNo";
        public const string Field_Booking_VendorPaymentNo = "vendorPaymentNo";
        public const string Field_Booking_ClientPayBranchNo = "clientPayBranchNo";
        public const string Field_Booking_VendorPayBranchNo = "vendorPayBranchNo";
        public const string Field_Booking_VendorName = "vendorName";

        const string Table_Segment = "segment";
        public const string Field_Segment_SegmentNo = "segmentNo";
        public const string Field_Segment_IndexNo = "indexNo";
        /// <summary>
        /// AddRow fills only booking_LinkNo for segments; this column is left for the caller to
        /// set.
        /// </summary>
        public const string Field_Segment_Invoice_LinkNo = "invoice_LinkNo";
        public const string Field_Segment_Booking_LinkNo = "booking_LinkNo";
        public const string Field_Segment_Airline = "airline";
        public const string Field_Segment_ArriveCity = "arriveCity";
        public const string Field_Segment_ArriveDateTime = "arriveDateTime";
        public const string Field_Segment_Connection = "connection";
        public const string Field_Segment_DepartCity = "departCity";
        public const string Field_Segment_DepartDateTime = "departDateTime";
        public const string Field_Segment_FlightNo = "flightNo";
        public const string Field_Segment_FareBasis = "fareBasis";
        public const string Field_Segment_Fare = "fare";
        public const string Field_Segment_ClassOfSvc = "classOfSvc";
        public const string Field_Segment_TicketDesig = "ticketDesig";
        public const string Field_Segment_Mileage = "mileage";
        public const string Field_Segment_DepartCityName = "departCityName";
        public const string Field_Segment_ArriveCityName = "arriveCityName";

        const string Table_AgentBkg = "agentBkg";
        /// <summary>
        /// Agent booking rows, like segments, are linked by AddRow to the current booking only.
        /// </summary>
        public const string Field_AgentBkg_AgentBkgNo = "agentBkgNo";
        public const string Field_AgentBkg_Invoice_LinkNo = "invoice_LinkNo";
        public const string Field_AgentBkg_Booking_LinkNo = "booking_LinkNo";
        public const string Field_AgentBkg_Agent_LinkNo = "agent_LinkNo";
        public const string Field_AgentBkg_DatePaid = "datePaid";
        public const string Field_AgentBkg_IndexNo = "indexNo";
        public const string Field_AgentBkg_AgentStatus_LinkCode = "agentStatus_LinkCode";
        public const string Field_AgentBkg_Remarks = "remarks";
        public const string Field_AgentBkg_Amount = "amount";
        public const string Field_AgentBkg_Rate = "rate";
        public const string Field_AgentBkg_Payment_LinkNo = "payment_LinkNo";
        public const string Field_AgentBkg_Action_LinkCode = "action_LinkCode";
        public const string Field_AgentBkg_Name = "name";

        const string Table_UDID = "UDID";
        /// <summary>
        /// UDID rows likewise get only booking_LinkNo from AddRow.
        /// </summary>
        public const string Field_UDID_UDIDNo = "UDIDNo";
        public const string Field_UDID_Booking_LinkNo = "booking_LinkNo";
        public const string Field_UDID_Invoice_LinkNo = "invoice_LinkNo";
        public const string Field_UDID_UDID = "UDID";

        const string Table_TaxDetail = "taxDetail";
        /// <summary>
        /// The key column here is named recNo, but base AddRow gives a temporary number to any null
        /// Int64 primary key column whatever its name.
        /// </summary>
        public const string Field_TaxDetail_RecNo = "recNo";
        public const string Field_TaxDetail_Booking_LinkNo = "booking_LinkNo";
        public const string Field_TaxDetail_Code = "code";
        public const string Field_TaxDetail_Amount = "amount";

        const string Table_PartPay = "partPay";
        public const string Field_PartPay_PaymentNo = "paymentNo";
        public const string Field_PartPay_PaymentDate = "paymentDate";
        public const string Field_PartPay_Amount = "amount";
        public const string Field_PartPay_Remarks = "remarks";
        public const string Field_PartPay_Booking_LinkNo = "booking_LinkNo";

        const string Table_Attachment = "attachment";
        /// <summary>
        /// Attachments link straight to the invoice rather than to a booking.
        /// </summary>
        public const string Field_Attachment_Invoice_LinkNo = "invoice_LinkNo";

        const string Table_Payment = "payment";


        /// <summary>
        /// Server method names called through Session.GetWebResponse under this class name, such as
        /// the next-invoice-number request.
        /// </summary>
        const string Method_GetNextInvoiceNumber = "getNextInvoiceNumber";
        const string Method_SetNextInvoiceNumber = "setNextInvoiceNumber";
        const string Method_GetNextTicketNumber = "getNextTicketNumber";
        const string Method_SetNextTicketNumber = "setNextTicketNumber";
        const string Method_CheckDupeConfirmNo = "checkDupeConfirmNo";
        const string Method_CheckDupeInvoiceNumber = "checkDupeInvoiceNumber";
        const string Method_CheckDupeTicketNumber = "checkDupeTicketNumber";
        const string Method_CheckRenameClientPayments = "checkRenameClientPayments";
        const string Method_RenameClientPayments = "renameClientPayments";
        const string Method_CheckVoidInvoice = "checkVoidInvoice";
        const string Method_FindOriginalBooking = "findOriginalBooking";
        const string Method_VoidInvoice = "voidInvoice";
        const string Method_VoidBooking = "voidBooking";
        const string Method_UnvoidInvoice = "unvoidInvoice";


        /// <summary>
        /// Argument names for those method calls, used as keys in the JObject sent with them.
        /// </summary>
        const string MethodParam_InvoiceType = "invoiceType";
        const string MethodParam_BranchNo = "branchNo";
        const string MethodParam_SubmitToCode = "submitToCode";
        const string MethodParam_OrigTicketNo = "origTicketNo";
        const string MethodParam_TrackVoid = "trackVoid";
        const string MethodParam_IgnoreError = "ignoreError";


        /// <summary>
        /// Each table property checks preparation first and then looks the table up by name, so
        /// after Prepare it yields whichever table the server sent under that name.
        /// </summary>
        public DataTable InvoiceTable
        {
            get
            {
                CheckPrepared();
                // A missing table gives null here, and the failure shows up later when the caller
                // uses it, for example in the lazy InvoiceRow getter.
                return Dataset.Tables[Table_Invoice];
            }
        }


        public DataTable BookingTable
        {
            get
            {
                CheckPrepared();
                return Dataset.Tables[Table_Booking];
            }
        }


        public DataTable SegmentTable
        {
            get
            {
                CheckPrepared();
                return Dataset.Tables[Table_Segment];
            }
        }


        public DataTable UDIDTable
        {
            get
            {
                CheckPrepared();
                return Dataset.Tables[Table_UDID];
            }
        }


        public DataTable TaxDetailTable
        {
            get
            {
                CheckPrepared();
                return Dataset.Tables[Table_TaxDetail];
            }
        }

        public DataTable AttachmentTable
        {
            get
            {
                CheckPrepared();
                return Dataset.Tables[Table_Attachment];
            }
        }

        public DataTable AgentBkgTable
        {
            get
            {
                CheckPrepared();
                return Dataset.Tables[Table_AgentBkg];
            }
        }

        /// <summary>
        /// Current invoice row; null until first read or set, and used as the parent whenever a
        /// booking or attachment row is added.
        /// </summary>
        private DataRow fInvoiceRow = null;
        public DataRow InvoiceRow
        {
            get
            {
                CheckPrepared();
                // The first read makes a detached row from the invoice table's schema; it is not
                // in the table until passed to AddRow, and its invoiceNo stays null until then.
                if (fInvoiceRow == null) fInvoiceRow = InvoiceTable.NewRow();
                return fInvoiceRow;
            }
            set
            {
                CheckPrepared();
                // Setting a loaded row makes it the current parent, so later children link to its
                // existing key instead of a fresh row's.
                fInvoiceRow = value;
            }
        }

        private DataRow fBookingRow = null;
        public DataRow BookingRow
        {
            get
            {
                CheckPrepared();
                // Same lazy pattern as InvoiceRow. The current booking row is the parent AddRow
                // uses for segment, UDID, tax detail and agent booking rows, so switch it before
                // adding children of another booking.
                if (fBookingRow == null) fBookingRow = BookingTable.NewRow();
                return fBookingRow;
            }
            set
            {
                CheckPrepared();
                fBookingRow = value;
            }
        }

        /// <summary>
        /// Segment, UDID, tax detail, agent booking and attachment rows are never used as parents
        /// by AddRow; these properties only give callers one reusable current row per table.
        /// </summary>
        private DataRow fSegmentRow = null;
        public DataRow SegmentRow
        {
            get
            {
                CheckPrepared();
                if (fSegmentRow == null) fSegmentRow = SegmentTable.NewRow();
                return fSegmentRow;
            }
            set
            {
                CheckPrepared();
                fSegmentRow = value;
            }
        }

        private DataRow fUDIDRow = null;
        public DataRow UDIDRow
        {
            get
            {
                CheckPrepared();
                if (fUDIDRow == null) fUDIDRow = UDIDTable.NewRow();
                return fUDIDRow;
            }
            set
            {
                CheckPrepared();
                fUDIDRow = value;
            }
        }

        private DataRow fTaxDetailRow = null;
        public DataRow TaxDetailRow
        {
            get
            {
                CheckPrepared();
                if (fTaxDetailRow == null) fTaxDetailRow = TaxDetailTable.NewRow();
                return fTaxDetailRow;
            }
            set
            {
                CheckPrepared();
                fTaxDetailRow = value;
            }
        }

        private DataRow fAgentBkgRow = null;
        public DataRow AgentBkgRow
        {
            get
            {
                CheckPrepared();
                if (fAgentBkgRow == null) fAgentBkgRow = AgentBkgTable.NewRow();
                return fAgentBkgRow;
            }
            set
            {
                CheckPrepared();
                fAgentBkgRow = value;
            }
        }

        private DataRow fAttachmentRow = null;
        public DataRow AttachmentRow
        {
            get
            {
                CheckPrepared();
                if (fAttachmentRow == null) fAttachmentRow = AttachmentTable.NewRow();
                return fAttachmentRow;
            }
            set
            {
                CheckPrepared();
                fAttachmentRow = value;
            }
        }

        /// <summary>
        /// Starts unprepared: call Prepare or Load before touching any table or row property, or
        /// CheckPrepared throws.
        /// </summary>
        public Invoice(Session session) : base(session)
        {

        }

        /// <summary>
        /// Order example, assuming each key is a null Int64 primary key and the shared counter
        /// starts at 0. AddRow(InvoiceRow) gives invoiceNo -1. A booking added next first copies -1
        /// into invoice_LinkNo, then gets bookingNo -2. A segment then copies -2 into
        /// booking_LinkNo and gets its own key -3. The counter is static, so it keeps falling
        /// across all instances.
        /// </summary>
        public override DataRow AddRow(DataRow row)
        {
            // Tables not listed here, such as the invoice table itself, get no link and go
            // straight to the base.
            switch (row.Table.TableName)
            {
                case Table_Booking:
                    // Reading InvoiceRow here creates a detached invoice row if none is current;
                    // that row's null invoiceNo would then be copied into the booking.
                    LinkTableRows(row, Field_Booking_Invoice_LinkNo, InvoiceRow, Field_Invoice_InvoiceNo);
                    break;
                case Table_Segment:
                    // The link value is read at add time, so a later change to the booking's key
                    // is not carried into rows already added.
                    LinkTableRows(row, Field_Segment_Booking_LinkNo, BookingRow, Field_Booking_BookingNo);
                    break;
                case Table_UDID:
                    LinkTableRows(row, Field_UDID_Booking_LinkNo, BookingRow, Field_Booking_BookingNo);
                    break;
                case Table_TaxDetail:
                    LinkTableRows(row, Field_TaxDetail_Booking_LinkNo, BookingRow, Field_Booking_BookingNo);
                    break;
                case Table_AgentBkg:
                    LinkTableRows(row, Field_AgentBkg_Booking_LinkNo, BookingRow, Field_Booking_BookingNo);
                    break;
                case Table_Attachment:
                    // Attachments use the invoice as parent even when a booking is current.
                    LinkTableRows(row, Field_Attachment_Invoice_LinkNo, InvoiceRow, Field_Invoice_InvoiceNo);
                    break;
            }
            // The base assigns temporary keys and adds the row, then returns a new row for the
            // same table; the current ...Row fields still point at the added row.
            return base.AddRow(row);
        }

        /// <summary>
        /// Asks the server for the next invoice number for an invoice type and branch. No table in
        /// Dataset is touched, so this works without Prepare.
        /// </summary>
        public async Task<int> GetNextInvoiceNumber(string invoiceType, int branch)
        {

            // Arguments go as one JObject keyed by the session ID literal and the MethodParam
            // names, beside the class and method names.
            var response = await Session.GetWebResponse(ClassName, Method_GetNextInvoiceNumber, new JObject {
                 {Session.Literal_SessionID, Session.SessionID},
                 {MethodParam_InvoiceType, invoiceType},
                 {MethodParam_BranchNo, branch},
            }, false).ConfigureAwait(false);
            // The number is the response's result entry, converted to int.
            return (int)response[WebResponse.MethodParam_Result];
        }

    }



    /// <summary>
    /// Search dataset for invoices. Callers build a JObject keyed by the Param_ names, pass it to
    /// Search, and read rows from ResultTable by the Col_ names.
    /// </summary>
    public class InvoiceSearch : BaseSearchDataset
    {

        public const string Literal_InvoiceQuery = "invoiceQuery";
        public const string Literal_InvoiceQueryExclude = "invoiceQueryExclude";

        /// <summary>
        /// Keys for the JObject handed to Search; each value is whatever the caller stores under
        /// that key.
        /// </summary>
        public const string Param_PaymentNo = "paymentNo";
        public const string Param_InvoiceNumberFrom = "invoiceNumberFrom";
        public const string Param_InvoiceNumberTo = "invoiceNumberTo";
        public const string Param_IssueDateFrom = "issueDateFrom";
        public const string Param_IssueDateTo = "issueDateTo";
        public const string Param_InvoiceGroup = "invoiceGroup";
        public const string Param_RecLoc = "recLoc";
        public const string Param_InvoiceType = "invoiceType";
        public const string Param_InvoiceStatus = "invoiceStatus";
        public const string Param_ClientNo = "clientNo";
        public const string Param_BranchGroup = "branchGroup";
        public const string Param_BranchNo = "branchNo";
        public const string Param_InsideAgentNo = "insideAgentNo";
        public const string Param_OutsideAgentNo = "outsideAgentNo";
        public const string Param_ClientType = "clientType";
        public const string Param_DepartDateFrom = "departDateFrom";
        public const string Param_DepartDateTo = "departDateTo";
        public const string Param_ReturnDateFrom = "returnDateFrom";
        public const string Param_ReturnDateTo = "returnDateTo";
        public const string Param_TicketNo = "ticketNo";
        public const string Param_OrigTicketNo = "origTicketNo";
        public const string Param_ConfirmNo = "confirmNo";
        public const string Param_TicketConfirmNo = "ticketConfirmNo";
        public const string Param_TicketConfirmNoCombo = "ticketConfirmNoCombo";
        public const string Param_PassengerName = "passengerName";
        public const string Param_PassengerNameCombo = "passengerNameCombo";
        public const string Param_VendorNo = "vendorNo";
        public const string Param_SubmitTo = "submitTo";
        public const string Param_TravelType = "travelType";
        public const string Param_TravelCategory = "travelCategory";
        public const string Param_Remarks = "remarks";
        public const string Param_RemarksCombo = "remarksCombo";
        public const string Param_TicketType = "ticketType";
        public const string Param_TotalFareMin = "totalFareMin";
        public const string Param_TotalFareMax = "totalFareMax";
        public const string Param_HomeNo = "homeNo";
        public const string Param_HostNo = "hostNo";
        public const string Param_CBPInvoice = "CBPInvoice";
        public const string Param_BkgRecLoc = "bkgRecLoc";
        public const string Param_ClientGroup = "clientGroup";
        public const string Param_VendorGroup = "vendorGroup";
        public const string Param_AgentAction = "agentAction";
        public const string Param_ClientRemarks = "clientRemarks";
        public const string Param_ClientRemarksCombo = "clientRemarksCombo";
        public const string Param_VendorRemarks = "vendorRemarksCombo";
        public const string Param_UDIDSel = "UDIDSel";
        public const string Param_UDIDCond = "UDIDCond";
        public const string Param_UDIDVal = "UDIDVal";
        public const string Param_FlightNo = "flightNo";
        public const string Param_AgentPaymentNo = "agentPaymentNo";
        public const string Param_ResCardNo = "resCardNo";
        public const string Param_Department = "department";
        public const string Param_DepartCity = "departCity";
        public const string Param_ArriveCity = "arriveCity";
        public const string Param_AccountingRemarks = "accountingRemarks";
        public const string Param_AccountingRemarksCombo = "accountingRemarksCombo";
        public const string Param_RecordLocator = "recordLocator";
        public const string Param_HasAttachments = "hasAttachments";
        public const string Param_AgentNo = "agentNo";
        public const string Param_ClientPayStatus = "clientPayStatus";
        public const string Param_VendorPayStatus = "vendorPayStatus";
        public const string Param_InvoiceRecNo = "invoiceRecNo";
        public const string Param_ProfilePrimaryAgent = "profilePrimaryAgent";
        public const string Param_BookingNo = "bookingNo";


        /// <summary>
        /// Column names to read from ResultTable rows. Several share text with Invoice field names,
        /// such as invoiceNo, issueDate and recordLocator.
        /// </summary>
        public const string Col_Invoice_InvoiceNo = "invoiceNo";
        public const string Col_Invoice_IssueDate = "issueDate";
        public const string Col_Invoice_InvoiceNumber = "invoiceNumber";
        public const string Col_Invoice_BranchNo = "branch_LinkNo";
        public const string Col_Invoice_InvoiceType_LinkCode = "invoiceType_LinkCode";
        public const string Col_Invoice_ClientName = "name";
        public const string Col_Invoice_AgentName = "agentName";
        public const string Col_Invoice_ClientNo = "client_LinkNo";
        public const string Col_Invoice_PayStatus_LinkCode = "payStatus_LinkCode";
        public const string Col_Invoice_Group = "invoiceGroup";
        public const string Col_Invoice_RecordLocator = "recordLocator";
        public const string Col_Invoice_ARCNo = "ARC_LinkNo";
        public const string Col_Invoice_Remarks = "remarks";
        public const string Col_Invoice_Code = "code";
        public const string Col_Invoice_AccountingRemarks = "accountingRemarks";
        public const string Col_Invoice_AttachmentCount = "attachmentCount";
        public const string Col_Invoice_PassengerName = "passengerName";
        public const string Col_Invoice_TotalFare = "totalFare";
        public const string Col_Invoice_ResCardNo = "resCardNo";
        public const string Col_Invoice_PartPayAmt = "partPayAmt";
        public const string Col_Invoice_TotalAmt = "totalAmt";
        public const string Col_Invoice_TotalComm = "totalComm";
        public const string Col_Invoice_CBTotalAmt = "CBTotalAmt";
        public const string Col_Invoice_CBTotalComm = "CBTotalComm";
        public const string Col_Invoice_IAName = "IAName";
        public const string Col_Invoice_OAName = "OAName";


        /// <summary>
        /// Needs no Prepare, because Search sets Dataset, but reading ResultTable before the first
        /// Search throws.
        /// </summary>
        public InvoiceSearch(Session session) : base(session)
        {

        }
        /// <summary>
        /// A different class name from Invoice's, so searches and invoice loads are sent under
        /// different server classes.
        /// </summary>
        protected override string ClassName => Literal_InvoiceQuery;
    }
}
