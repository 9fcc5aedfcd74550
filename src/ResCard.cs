/*
 * Wraps a reservation-card dataset held by the BaseUpdateDataset base in typed accessors. The
 * dataset has a trip record with child tables for destinations, trip passengers, reservations,
 * extra fields and attachments. Each reservation owns passengers, providers, extra fields and
 * amounts, and each provider owns passengers and itinerary segments. String constants give the
 * table and column names; table properties look tables up in Dataset by name, and row properties
 * hold one current row per table, creating a detached row the first time an unset one is read.
 * AddRow uses those current rows as parents, tying each child row to the current trip, reservation
 * or provider row before the base adds it, so a caller must set or fill the parent row first.
 */
using System.Data;

namespace Pelririo.Trams.AppServer.Client
{
    #region ResCard
    /// <summary>
    /// Relies on the base for Dataset, CheckPrepared, LinkTableRows and AddRow; this class adds
    /// only names, cached rows and the rules for choosing a parent row.
    /// </summary>
    public class ResCard : BaseUpdateDataset
    {
        #region AppServerClient definition
        /// <summary>
        /// Value that ClassName returns. It has the same text as Table_ResCard but is a separate
        /// constant, so changing one does not change the other.
        /// </summary>
        private const
            string Literal_ResCard = "resCard";
        #endregion AppServerClient definition

        #region Literal definition
        #region Tables
        /// <summary>
        /// Trip-level table. It has no parent, so AddRow hands its rows to the base without
        /// linking. Like every table name here it is private: outside code reaches tables through
        /// the properties below.
        /// </summary>
        private const string Table_ResCard = "resCard";
        #endregion Tables

        #region <Table> ResCard
        #region Fields
        /// <summary>
        /// Column names for the trip table. Several strings, such as status and agentRemarks, recur
        /// in other tables; each constant is meant for its own table's rows. ResCardNo is the
        /// parent key column that AddRow names for every trip-level child table.
        /// </summary>
        public const string Field_ResCard_ResCardNo = "resCardNo";
        public const string Field_ResCard_Profile_Linkno = "profile_LinkNo";
        public const string Field_ResCard_Status = "status";
        public const string Field_ResCard_TripLocator = "tripLocator";
        public const string Field_ResCard_TripTitle = "tripTitle";
        public const string Field_ResCard_CreateDate = "createDate";
        public const string Field_ResCard_DestinationByRegion = "destinationByRegion";
        public const string Field_ResCard_TripSource = "tripSource";
        public const string Field_ResCard_GroupName = "groupName";
        public const string Field_ResCard_BillToAddress = "billToAddress";
        public const string Field_ResCard_ShipToAddress = "shipToAddress";
        public const string Field_ResCard_ResCycle = "resCycle";
        public const string Field_ResCard_CreateAgent_LinkNo = "createAgent_LinkNo";
        public const string Field_ResCard_Branch_LinkNo = "branch_LinkNo";
        public const string Field_ResCard_TripStartDate = "tripStartDate";
        public const string Field_ResCard_TripEndDate = "tripEndDate";
        public const string Field_ResCard_UseProfBillTo = "useProfBillTo";
        public const string Field_ResCard_UseProfShipTo = "useProfShipTo";
        public const string Field_ResCard_AgentRemarks = "agentRemarks";
        public const string Field_ResCard_ClientFeedback = "clientFeedback";
        public const string Field_ResCard_Region_Linkno = "region_LinkNo";
        public const string Field_ResCard_AllowTrackForeignCurr = "allowTrackForeignCurr";
        #endregion Fields
        #endregion Table ResCard

        #region <Table> Dest
        /// <summary>
        /// Destination table, a leaf under the trip: AddRow names resCard_LinkNo as its link column
        /// and ResCardNo as the parent key.
        /// </summary>
        private const string Table_Destination = "dest";

        #region Field

        /// <summary>
        /// The constant called DestinationNo holds the column text resCardDestinationNo, so the
        /// constant name and the column name differ.
        /// </summary>
        public const string Field_Destination_DestinationNo = "resCardDestinationNo";
        public const string Field_Destination_ResCard_LinkNo = "resCard_LinkNo";
        public const string Field_Destination_Destination = "destination";

        #endregion Field
        #endregion Table Dest

        #region <Table> ResCardPass
        /// <summary>
        /// Trip-level passenger table. It is separate from resvtnPass and provPass, which hold
        /// per-reservation and per-provider passenger rows and each carry a resCardPassenger_LinkNo
        /// column.
        /// </summary>
        private const string Table_ResCardPassenger = "respass";
        #region Field
        /// <summary>
        /// ResCard_LinkNo is the column AddRow names when linking to the trip. The name columns
        /// include both passName and separate first, middle and last name fields, and nothing in
        /// this class keeps them in step.
        /// </summary>
        public const string Field_ResCardPassenger_ResCardPassengerNo = "resCardPassengerNo";
        public const string Field_ResCardPassenger_ResCard_LinkNo = "resCard_LinkNo";
        public const string Field_ResCardPassenger_Passenger_LinkNo = "passenger_LinkNo";
        public const string Field_ResCardPassenger_PassName = "passName";
        public const string Field_ResCardPassenger_PassLastName = "passLastName";
        public const string Field_ResCardPassenger_PassFirstName = "passFirstName";
        public const string Field_ResCardPassenger_PassType = "passType";
        public const string Field_ResCardPassenger_PrimaryPassenger = "primaryPassenger";
        public const string Field_ResCardPassenger_MiddleName = "middleName";
        public const string Field_ResCardPassenger_SortNo = "sortNo";
        public const string Field_ResCardPassenger_FirstName = "firstName";
        public const string Field_ResCardPassenger_MiddleInit = "middleInit";
        public const string Field_ResCardPassenger_LastName = "lastName";
        public const string Field_ResCardPassenger_CourtesyTitle = "courtesyTitle";
        #endregion Field
        #endregion Table ResCardPass

        #region <Table> Reservation
        /// <summary>
        /// Reservation table, a child of the trip and the parent of resvtnPass, resvtnProv,
        /// resvtnMF and resvtnAmt, so the current ReservationRow is the parent AddRow uses for all
        /// four.
        /// </summary>
        private const string Table_Reservation = "resvtn";
        #region Field
        /// <summary>
        /// Reservation columns. ReservationNo is the parent key named for the four child tables,
        /// and ResCard_LinkNo ties a reservation to the trip. The amounts come in groups: totals,
        /// four numbered tax amount and rate pairs, GST and QST values, vendor and client currency
        /// values, calc totals and adjustments. This class computes nothing between them.
        /// </summary>
        public const string Field_Reservation_ReservationNo = "reservationNo";
        public const string Field_Reservation_ResCard_LinkNo = "resCard_LinkNo";
        public const string Field_Reservation_Vendor_LinkNo = "vendor_LinkNo";
        public const string Field_Reservation_ResDate = "resDate";
        public const string Field_Reservation_ConfirmationNumber = "confirmationNumber";
        public const string Field_Reservation_RecordLocator = "recordLocator";
        public const string Field_Reservation_SourceOfBooking = "sourceOfBooking";
        public const string Field_Reservation_TotalBase = "totalBase";
        public const string Field_Reservation_TotalTax = "totalTax";
        public const string Field_Reservation_TotalCommission = "totalCommission";
        public const string Field_Reservation_TotalTaxPercent = "totalTaxPercent";
        public const string Field_Reservation_TotalCommPercent = "totalCommPercent";
        public const string Field_Reservation_StartDate = "startDate";
        public const string Field_Reservation_EndDate = "endDate";
        public const string Field_Reservation_Duration = "duration";
        public const string Field_Reservation_NoOfUnits = "noOfUnits";
        public const string Field_Reservation_NoOfPax = "noOfPax";
        public const string Field_Reservation_ChargedAs = "chargedAs";
        public const string Field_Reservation_Status = "status";
        public const string Field_Reservation_DepositDueDate = "depositDueDate";
        public const string Field_Reservation_FinalPymntDueDate = "finalPymntDueDate";
        public const string Field_Reservation_LiveConnect_LinkNo = "liveConnect_LinkNo";
        public const string Field_Reservation_LastModifiedDate = "lastModifiedDate";
        public const string Field_Reservation_IssuedThroughARC = "issuedThroughARC";
        public const string Field_Reservation_ValidAL = "validAL";
        public const string Field_Reservation_Tax1Amt = "tax1Amt";
        public const string Field_Reservation_Tax2Amt = "tax2Amt";
        public const string Field_Reservation_Tax3Amt = "tax3Amt";
        public const string Field_Reservation_Tax4Amt = "tax4Amt";
        public const string Field_Reservation_Tax1Rate = "tax1Rate";
        public const string Field_Reservation_Tax2Rate = "tax2Rate";
        public const string Field_Reservation_Tax3Rate = "tax3Rate";
        public const string Field_Reservation_Tax4Rate = "tax4Rate";
        public const string Field_Reservation_PrintIndicator = "printIndicator";
        public const string Field_Reservation_SortNo = "sortNo";
        public const string Field_Reservation_IncludeGST = "includeGST";
        public const string Field_Reservation_ClientGSTAmt = "clientGSTAmt";
        public const string Field_Reservation_ClientGSTRate = "clientGSTRate";
        public const string Field_Reservation_CommGSTAmt = "commGSTAmt";
        public const string Field_Reservation_CommGSTRate = "commGSTRate";
        public const string Field_Reservation_ResConfStatus_LinkNo = "resConfStatus_LinkNo";
        public const string Field_Reservation_InvoiceOutOfCBP = "invoiceOutOfCBP";
        public const string Field_Reservation_AllowMultiCurrency = "allowMultiCurrency";
        public const string Field_Reservation_VendorCurrency = "vendorCurrency";
        public const string Field_Reservation_VendorBaseAmt = "vendorBaseAmt";
        public const string Field_Reservation_VendorTaxAmt = "vendorTaxAmt";
        public const string Field_Reservation_VendorTaxRate = "vendorTaxRate";
        public const string Field_Reservation_VendorCommAmt = "vendorCommAmt";
        public const string Field_Reservation_VendorCommRate = "vendorCommRate";
        public const string Field_Reservation_AgencyConvRate = "agencyConvRate";
        public const string Field_Reservation_ClientCurrency = "clientCurrency";
        public const string Field_Reservation_ClientConvRate = "clientConvRate";
        public const string Field_Reservation_ClientBaseAmt = "clientBaseAmt";
        public const string Field_Reservation_ClientTaxAmt = "clientTaxAmt";
        public const string Field_Reservation_ClientTaxRate = "clientTaxRate";
        public const string Field_Reservation_ClientCommAmt = "clientCommAmt";
        public const string Field_Reservation_ClientCommRate = "clientCommRate";
        public const string Field_Reservation_InventoryInstance_LinkNo = "inventoryInstance_LinkNo";
        public const string Field_Reservation_CalcTotalBase = "calcTotalBase";
        public const string Field_Reservation_CalcTotalTax = "calcTotalTax";
        public const string Field_Reservation_CalcTotalComm = "calcTotalComm";
        public const string Field_Reservation_CalcTotalGST = "calcTotalGST";
        public const string Field_Reservation_CalcTotalFare = "CalcTotalFare";
        public const string Field_Reservation_HomeHost_LinkNO = "homeHost_LinkNo";
        public const string Field_Reservation_Inter_LinkCode = "inter_LinkCode";
        public const string Field_Reservation_HighFare = "highFare";
        public const string Field_Reservation_LowFare = "lowFare";
        public const string Field_Reservation_FareCode = "fareCode";
        public const string Field_Reservation_AdjustmentType = "adjustmentType";
        public const string Field_Reservation_AdjustmentAmt = "adjustmentAmt";
        public const string Field_Reservation_AdjustmentRate = "adjustmentRate";
        public const string Field_Reservation_CalcTotalAdjustment = "calcTotalAdjustment";
        public const string Field_Reservation_CalcTotalAfterAdjust = "calcTotalAfterAdjust";
        public const string Field_Reservation_Pay1TAmt = "pay1TAmt";
        public const string Field_Reservation_Pay1PayMethod_LinkNo = "pay1PayMethod_LinkNo";
        public const string Field_Reservation_Pay1CheckCCNo = "pay1CheckCCNo";
        public const string Field_Reservation_PromoID = "promoID";
        public const string Field_Reservation_ItemizePrintOption = "itemizePrintOption";
        public const string Field_Reservation_PlusAppTaxes = "plusAppTaxes";
        public const string Field_Reservation_AgentRemarks = "agentRemarks";
        public const string Field_Reservation_InvoiceRemarks = "invoiceRemarks";
        public const string Field_Reservation_Pay1CheckCCNoEncrypt = "pay1CheckCCNoEncrypt";
        public const string Field_Reservation_LiveConnectCreated = "liveConnectCreated";
        public const string Field_Reservation_CCDataMasked = "CCDataMasked";
        public const string Field_Reservation_ClientQSTAmt = "clientQSTAmt";
        public const string Field_Reservation_ClientQSTRate = "clientQSTRate";
        public const string Field_Reservation_CommQSTAmt = "commQSTAmt";
        public const string Field_Reservation_CommQSTRate = "commQSTRate";
        public const string Field_Reservation_GroupID = "groupID";
        public const string Field_Reservation_GroupRateCode = "groupRateCode";
        public const string Field_Reservation_TravelCategory_LinkNo = "travelCategory_LinkNo";
        public const string Field_Reservation_VendorName = "vendorName";
        #endregion Field
        #endregion Table Reservation

        #region <Table> Provider
        /// <summary>
        /// Provider table, a child of the reservation and the parent of provPass and provItin;
        /// AddRow uses the current ProviderRow as the parent for those two.
        /// </summary>
        private const string Table_Provider = "resvtnProv";
        #region Field
        /// <summary>
        /// Provider columns, with ProviderNo as the parent key for its children and
        /// Reservation_LinkNo as the link to the reservation. TravelCategory_LinkNo has the same
        /// text as the reservation's column of that name; each constant is read against its own
        /// table.
        /// </summary>
        public const string Field_Provider_ProviderNo = "providerNo";
        public const string Field_Provider_Reservation_LinkNo = "reservation_LinkNo";
        public const string Field_Provider_TravelCategory_LinkNo = "travelCategory_LinkNo";
        public const string Field_Provider_StartDate = "startDate";
        public const string Field_Provider_EndDate = "endDate";
        public const string Field_Provider_Base = "base";
        public const string Field_Provider_Tax = "tax";
        public const string Field_Provider_TaxPercent = "taxPercent";
        public const string Field_Provider_Commission = "commission";
        public const string Field_Provider_CommPercent = "commPercent";
        public const string Field_Provider_AddrLine1 = "addrLine1";
        public const string Field_Provider_AddrLine2 = "addrLine2";
        public const string Field_Provider_AddrCity = "addrCity";
        public const string Field_Provider_AddrState = "addrState";
        public const string Field_Provider_AddrZip = "addrZip";
        public const string Field_Provider_AddrCountry = "addrCountry";
        public const string Field_Provider_AddrPhone = "addrPhone";
        public const string Field_Provider_AddrFax = "addrFax";
        public const string Field_Provider_Category = "category";
        public const string Field_Provider_Description = "description";
        public const string Field_Provider_Deductibles = "deductibles";
        public const string Field_Provider_MaxCoverege = "maxCoverege";
        public const string Field_Provider_ShipDeck = "shipDeck";
        public const string Field_Provider_CabinRoom = "cabinRoom";
        public const string Field_Provider_Dining = "dining";
        public const string Field_Provider_Smoking = "smoking";
        public const string Field_Provider_StartTime = "startTime";
        public const string Field_Provider_EndTime = "endTime";
        public const string Field_Provider_ServiceProviderName = "serviceProviderName";
        public const string Field_Provider_ServiceProviderCode = "serviceProviderCode";
        public const string Field_Provider_FlightNo = "flightNo";
        public const string Field_Provider_DepartCityCode = "departCityCode";
        public const string Field_Provider_DepartCityName = "departCityName";
        public const string Field_Provider_ArriveCityCode = "arriveCityCode";
        public const string Field_Provider_ArriveCityName = "arriveCityName";
        public const string Field_Provider_ConnectingFlight = "connectingFlight";
        public const string Field_Provider_AircraftType = "aircraftType";
        public const string Field_Provider_MealService = "mealService";
        public const string Field_Provider_FlightLength = "flightLength";
        public const string Field_Provider_CheckInTime = "checkInTime";
        public const string Field_Provider_CheckInTerminal = "checkInTerminal";
        public const string Field_Provider_CheckOutTerminal = "checkOutTerminal";
        public const string Field_Provider_SegmentMileage = "segmentMileage";
        public const string Field_Provider_AircraftLocator = "aircraftLocator";
        public const string Field_Provider_NoOfStops = "noOfStops";
        public const string Field_Provider_Miscellaneous = "miscellaneous";
        public const string Field_Provider_SortNo = "sortNo";
        public const string Field_Provider_TicketDesig = "ticketDesig";
        public const string Field_Provider_PrintProvAddr = "printProvAddr";
        public const string Field_Provider_SortItinByDate = "sortItinByDate";
        public const string Field_Provider_AgentRemarks = "agentRemarks";
        public const string Field_Provider_ClientFeedback = "clientFeedback";
        public const string Field_Provider_Bedding = "bedding";
        #endregion Field
        #endregion Table Provider

        #region <Table> ResrvtnPass
        /// <summary>
        /// Reservation passenger table; AddRow links its rows to the current reservation only.
        /// </summary>
        private const string Table_ResrvtnPassenger = "resvtnPass";
        #region Field
        /// <summary>
        /// Besides Reservation_LinkNo, these rows carry ResCardPassenger_LinkNo pointing at a trip
        /// passenger. AddRow never names that column, so the caller has to fill it.
        /// </summary>
        public const string Field_ResrvtnPassenger_ResrvtnPassengerNo = "resrvtnPassengerNo";
        public const string Field_ResrvtnPassenger_Reservation_LinkNo = "reservation_LinkNo";
        public const string Field_ResrvtnPassenger_ResCardPassenger_LinkNo = "resCardPassenger_LinkNo";
        public const string Field_ResrvtnPassenger_StartTicketNumber = "startTicketNumber";
        public const string Field_ResrvtnPassenger_EndTicketNumber = "endTicketNumber";
        public const string Field_ResrvtnPassenger_Base = "base";
        public const string Field_ResrvtnPassenger_Tax = "tax";
        public const string Field_ResrvtnPassenger_Commission = "commission";
        public const string Field_ResrvtnPassenger_FareLatter = "fareLatter";
        public const string Field_ResrvtnPassenger_FareRemarks = "fareRemarks";
        public const string Field_ResrvtnPassenger_Tax1Amt = "tax1Amt";
        public const string Field_ResrvtnPassenger_Tax2Amt = "tax2Amt";
        public const string Field_ResrvtnPassenger_Tax3Amt = "tax3Amt";
        public const string Field_ResrvtnPassenger_Tax4Amt = "tax4Amt";
        public const string Field_ResrvtnPassenger_Tax1Rate = "tax1Rate";
        public const string Field_ResrvtnPassenger_Tax2Rate = "tax2Rate";
        public const string Field_ResrvtnPassengers_Tax3Rate = "tax3Rate";
        public const string Field_ResrvtnPassenger_Tax4Rate = "tax4Rate";
        public const string Field_ResrvtnPassenger_IncludeGST = "includeGST";
        public const string Field_ResrvtnPassenger_ClientGSTAmt = "clientGSTAmt";
        public const string Field_ResrvtnPassenger_ClientGSTRate = "clientGSTRate";
        public const string Field_ResrvtnPassenger_CommGSTAmt = "commGSTAmt";
        public const string Field_ResrvtnPassenger_CommGSTRate = "commGSTRate";
        public const string Field_ResrvtnPassenger_CommPercent = "commPercent";
        public const string Field_ResrvtnPassenger_InventoryInstance_LinkNo = "inventoryInstance_LinkNo";
        public const string Field_ResrvtnPassenger_HighFare = "highFare";
        public const string Field_ResrvtnPassenger_LowFare = "lowFare";
        public const string Field_ResrvtnPassenger_FareCode = "fareCode";
        public const string Field_ResrvtnPassenger_AdjustmentType = "adjustmentType";
        public const string Field_ResrvtnPassenger_AdjustmentAmt = "adjustmentAmt";
        public const string Field_ResrvtnPassenger_AdjustmentRate = "adjustmentRate";
        public const string Field_ResrvtnPassenger_eTicketInd = "eTicketInd";
        public const string Field_ResrvtnPassenger_SortNo = "sortNo";
        public const string Field_ResrvtnPassenger_VendorBase = "vendorBase";
        public const string Field_ResrvtnPassenger_VendorTax = "vendorTax";
        public const string Field_ResrvtnPassenger_VendorTaxRate = "vendorTaxRate";
        public const string Field_ResrvtnPassenger_VendorComm = "vendorComm";
        public const string Field_ResrvtnPassenger_VendorCommRate = "vendorCommRate";
        public const string Field_ResrvtnPassenger_TaxPercent = "taxPercent";
        public const string Field_ResrvtnPassenger_Passenger_Linkno = "passenger_LinkNo";
        public const string Field_ResrvtnPassenger_PassName = "passName";
        public const string Field_ResrvtnPassenger_MiddleName = "middleName";
        #endregion Field
        #endregion Table ResrvtnPass

        #region <Table> Attachment

        /// <summary>
        /// Attachment table, tied to the trip through resCard_LinkNo. It is the only table whose
        /// getter calls CheckPrepared.
        /// </summary>
        private const string Table_Attachment = "attachment";

        #region Fields
        /// <summary>
        /// Only the link column has a constant here, since it is the one AddRow needs.
        /// </summary>
        public const string Field_Attachment_ResCard_LinkNo = "resCard_LinkNo";
        #endregion Fields
        #endregion Table Attachment


        #region <Table> ResCardMoreField
        /// <summary>
        /// Extra-field rows for the trip. Each holds a category link and a fieldValue, and AddRow
        /// links it to the current trip row.
        /// </summary>
        private const string Table_ResCard_MoreField = "moreField";
        #region Field
        public const string Field_MoreField_ResCardMoreFieldNo = "resCardMoreFieldNo";
        public const string Field_MoreField_ResCardMoreFieldCat_LinkNo = "resCardMoreFieldCat_LinkNo";
        public const string Field_MoreField_ResCard_LinkNo = "resCard_LinkNo";
        public const string Field_MoreField_FieldValue = "fieldValue";
        #endregion Field
        #endregion Table ResCardMoreField

        #region <Table> ResvtnMoreField
        /// <summary>
        /// These two columns belong to the reservation extra-field table declared just below.
        /// Reservation_LinkNo is the column AddRow names when linking those rows to the current
        /// reservation. No other column constants are declared for resvtnMF.
        /// </summary>
        public const string Field_MoreField_Reservation_LinkNo = "reservation_LinkNo";
        public const string Field_MoreField_PrintOnInvoice = "printOnInvoice";
        private const string Table_Reservation_MoreField = "resvtnMF";
        #endregion Table ResvtnMoreField

        #region <Table> Amount
        /// <summary>
        /// Amount lines attached to a reservation; AddRow links them through reservation_LinkNo to
        /// the current ReservationRow.
        /// </summary>
        private const string Table_Amount = "resvtnAmt";
        #region Field
        /// <summary>
        /// Per-line columns: a quantity, base, tax and commission with their percents, a plusMinus
        /// column, and both a travel-category link and a travelCategory text column.
        /// </summary>
        public const string Field_Amount_AmountNo = "amountNo";
        public const string Field_Amount_Reservation_LinkNo = "reservation_LinkNo";
        public const string Field_Amount_Passenger = "passenger";
        public const string Field_Amount_Description = "description";
        public const string Field_Amount_PlusMinus = "plusMinus";
        public const string Field_Amount_TaxPercent = "taxPercent";
        public const string Field_Amount_CommPercent = "commPercent";
        public const string Field_Amount_Qty = "qty";
        public const string Field_Amount_Remarks = "remarks";
        public const string Field_Amount_Base = "base";
        public const string Field_Amount_Tax = "tax";
        public const string Field_Amount_Commission = "commission";
        public const string Field_Amount_TravelCategory_LinkNo = "travelCategory_LinkNo";
        public const string Field_Amount_PrintRemOnInv = "printRemOnInv";
        public const string Field_Amount_SortNo = "sortNo";
        public const string Field_Amount_TravelCategory = "travelCategory";
        #endregion Field
        #endregion Table Amount

        #region <Table> ProvItin
        /// <summary>
        /// Itinerary segment table, a child of the provider. AddRow links its rows through
        /// provider_LinkNo to the current ProviderRow.
        /// </summary>
        private const string Table_Segment = "provItin";
        #region Field
        /// <summary>
        /// ResCardSegmentNo is the row's own number, while SegmentNo and SortNo are separate
        /// columns. Start and end cities each appear twice, for example as startCity and
        /// startCityName.
        /// </summary>
        public const string Field_Segment_ResCardSegmentNo = "resCardSegmentNo";
        public const string Field_Segment_Provider_LinkNo = "provider_LinkNo";
        public const string Field_Segment_SegmentNo = "segmentNo";
        public const string Field_Segment_StartDateTime = "startDateTime";
        public const string Field_Segment_StartCity = "startCity";
        public const string Field_Segment_EndDateTime = "endDateTime";
        public const string Field_Segment_EndCity = "endCity";
        public const string Field_Segment_AirFlightNumber = "airFlightNumber";
        public const string Field_Segment_AirIsConnection = "airIsConnection";
        public const string Field_Segment_AirClass = "airClass";
        public const string Field_Segment_AirFareBasis = "airFareBasis";
        public const string Field_Segment_SegmentFare = "segmentFare";
        public const string Field_Segment_SeatNumber = "seatNumber";
        public const string Field_Segment_StartCityName = "startCityName";
        public const string Field_Segment_EndCityName = "endCityName";
        public const string Field_Segment_Description = "description";
        public const string Field_Segment_SortNo = "sortNo";
        #endregion Field
        #endregion Table Segment

        #region <Table> ProvPass
        /// <summary>
        /// Provider passenger table, a child of the current provider row.
        /// </summary>
        private const string Table_Provider_Passenger = "provPass";
        #region Field
        /// <summary>
        /// Like the reservation passenger rows, these carry ResCardPassenger_LinkNo, which AddRow
        /// does not name; only Provider_LinkNo is linked through AddRow.
        /// </summary>
        public const string Field_ProvPassenger_ProvPassengerNo = "provPassengerNo";
        public const string Field_ProvPassenger_Provider_LinkNo = "provider_LinkNo";
        public const string Field_ProvPassenger_ResCardPassenger_LinkNo = "resCardPassenger_LinkNo";
        public const string Field_ProvPassenger_SeatNo = "seatNo";
        public const string Field_ProvPassenger_SeatType = "seatType";
        public const string Field_ProvPassenger_FareBasis = "fareBasis";
        public const string Field_ProvPassenger_SegmentFare = "segmentFare";
        public const string Field_ProvPassenger_ClassOfService = "classOfService";
        public const string Field_ProvPassenger_Status = "status";
        public const string Field_ProvPassenger_ClassOfSvcCode = "classOfSvcCode";
        public const string Field_ProvPassenger_SortNo = "sortNo";
        public const string Field_ProvPassenger_SegmentInfo = "segmentInfo";
        public const string Field_ProvPassenger_PassName = "passName";
        #endregion
        #endregion Table ProvPass

        #endregion Literal definition

        #region fields definitio

        /// <summary>
        /// One current row per table, shared by the row properties and AddRow. Each starts null and
        /// stays null until its property is read or set. There is one slot per table, so setting a
        /// new row replaces the parent that later AddRow calls will use.
        /// </summary>
        private DataRow fResCardRow;
        private DataRow fReservationRow;
        private DataRow fResCardPassengerRow;
        private DataRow fReservationPassengerRow;
        private DataRow fDestinationRow;
        private DataRow fProviderRow;
        private DataRow fProvPassengerRow;
        private DataRow fResCardMoreFieldRow;
        private DataRow fReservationMoreFieldRow;
        private DataRow fAmountRow;
        private DataRow fSegmentRow;
        private DataRow fAttachmentRow;

        #endregion fields definition

        /// <summary>
        /// Passes the session to the base and creates no rows; the row slots fill lazily.
        /// </summary>
        public ResCard(Session session) : base(session)
        {
        }

        #region AppServerClient overrides


        /// <summary>
        /// Supplies the resCard constant for the base's ClassName member.
        /// </summary>
        protected override string ClassName
        {
            get { return Literal_ResCard; }
        }
        #endregion AppServerClient overrides

        #region Literal properties

        /// <summary>
        /// The table properties index Dataset.Tables by name. The DataTableCollection indexer
        /// returns null when no table has that name, so a dataset lacking a table yields null here
        /// and a NullReferenceException in the matching row getter. Unlike AttachmentTable, these
        /// getters do not call CheckPrepared themselves.
        /// </summary>
        public DataTable ResCardTable
        {
            get { return Dataset.Tables[Table_ResCard]; }
        }
        public DataTable ResCardPassengerTable
        {
            get { return Dataset.Tables[Table_ResCardPassenger]; }
        }
        public DataTable DestinationTable
        {
            get { return Dataset.Tables[Table_Destination]; }
        }
        public DataTable ReservationTable
        {
            get { return Dataset.Tables[Table_Reservation]; }
        }
        public DataTable ResrvtnPassengerTable
        {
            get { return Dataset.Tables[Table_ResrvtnPassenger]; }
        }
        public DataTable ProviderTable
        {
            get { return Dataset.Tables[Table_Provider]; }
        }
        public DataTable ProvPassengerTable
        {
            get { return Dataset.Tables[Table_Provider_Passenger]; }
        }
        public DataTable ResCardMoreFieldTable
        {
            get { return Dataset.Tables[Table_ResCard_MoreField]; }
        }
        public DataTable ReservationMoreFieldTable
        {
            get { return Dataset.Tables[Table_Reservation_MoreField]; }
        }
        public DataTable AmountTable
        {
            get { return Dataset.Tables[Table_Amount]; }
        }
        public DataTable SegmentTable
        {
            get { return Dataset.Tables[Table_Segment]; }
        }

        /// <summary>
        /// Calls CheckPrepared before the lookup, so reading this table goes through the same check
        /// as the row properties.
        /// </summary>
        public DataTable AttachmentTable
        {
            get
            {
                CheckPrepared();
                return Dataset.Tables[Table_Attachment];
            }
        }

        /// <summary>
        /// All row properties share one pattern: call CheckPrepared, then return the cached row,
        /// creating it with NewRow on the first read. NewRow builds a row with the table's columns
        /// and defaults but leaves it detached, so the row is not in the table until something adds
        /// it. Reading twice returns the same row object.
        /// </summary>
        public DataRow ResCardRow
        {
            get
            {
                CheckPrepared();
                if (fResCardRow == null)
                {
                    // The first read here also fixes the trip parent. AddRow reads ResCardRow, so
                    // adding a trip child before any trip row was set passes this blank detached
                    // row as the parent.
                    fResCardRow = ResCardTable.NewRow();
                }
                return fResCardRow;
            }
            // Replaces the cached row without checking which table it belongs to. Setting null
            // makes the next read create a fresh detached row.
            set
            {
                CheckPrepared();
                fResCardRow = value;
            }
        }

        /// <summary>
        /// Parent for resvtnPass, resvtnProv, resvtnMF and resvtnAmt rows in AddRow. Set it to the
        /// reservation those rows belong to before adding them, or they get a blank new row as
        /// their parent.
        /// </summary>
        public DataRow ReservationRow
        {
            get
            {
                CheckPrepared();
                if (fReservationRow == null)
                {
                    fReservationRow = ReservationTable.NewRow();
                }
                return fReservationRow;
            }
            set
            {
                CheckPrepared();
                fReservationRow = value;
            }
        }

        /// <summary>
        /// Current trip-passenger row. AddRow does not read it, and nothing in this class copies it
        /// into any resCardPassenger_LinkNo column.
        /// </summary>
        public DataRow ResCardPassengerRow
        {
            get
            {
                CheckPrepared();
                if (fResCardPassengerRow == null)
                {
                    fResCardPassengerRow = ResCardPassengerTable.NewRow();
                }
                return fResCardPassengerRow;
            }
            set
            {
                CheckPrepared();
                fResCardPassengerRow = value;
            }
        }

        /// <summary>
        /// Current reservation-passenger row, not read by AddRow; it follows the same lazy
        /// detached-row pattern.
        /// </summary>
        public DataRow ReservationPassengerRow
        {
            get
            {
                CheckPrepared();
                if (fReservationPassengerRow == null)
                {
                    fReservationPassengerRow = ResrvtnPassengerTable.NewRow();
                }
                return fReservationPassengerRow;
            }
            set
            {
                CheckPrepared();
                fReservationPassengerRow = value;
            }
        }

        /// <summary>
        /// Current destination row. Destinations are leaves, so no AddRow case reads this property.
        /// </summary>
        public DataRow DestinationRow
        {
            get
            {
                CheckPrepared();
                if (fDestinationRow == null)
                {
                    fDestinationRow = DestinationTable.NewRow();
                }
                return fDestinationRow;
            }
            set
            {
                CheckPrepared();
                fDestinationRow = value;
            }
        }

        /// <summary>
        /// Parent for provPass and provItin rows in AddRow. Each slot holds only one row, so adding
        /// segments for two providers means setting ProviderRow to the first, adding its segments,
        /// then setting it to the second before adding the rest.
        /// </summary>
        public DataRow ProviderRow
        {
            get
            {
                CheckPrepared();
                if (fProviderRow == null)
                {
                    fProviderRow = ProviderTable.NewRow();
                }
                return fProviderRow;
            }
            set
            {
                CheckPrepared();
                fProviderRow = value;
            }
        }

        /// <summary>
        /// Current provider-passenger row, a leaf that AddRow does not read.
        /// </summary>
        public DataRow ProvPassengerRow
        {
            get
            {
                CheckPrepared();
                if (fProvPassengerRow == null)
                {
                    fProvPassengerRow = ProvPassengerTable.NewRow();
                }
                return fProvPassengerRow;
            }
            set
            {
                CheckPrepared();
                fProvPassengerRow = value;
            }
        }

        /// <summary>
        /// Current trip extra-field row. AddRow links new moreField rows to ResCardRow, not to this
        /// row.
        /// </summary>
        public DataRow ResCardMoreFieldRow
        {
            get
            {
                CheckPrepared();
                if (fResCardMoreFieldRow == null)
                {
                    fResCardMoreFieldRow = ResCardMoreFieldTable.NewRow();
                }
                return fResCardMoreFieldRow;
            }
            set
            {
                CheckPrepared();
                fResCardMoreFieldRow = value;
            }
        }

        /// <summary>
        /// Current reservation extra-field row; new resvtnMF rows are linked to ReservationRow, not
        /// to this one.
        /// </summary>
        public DataRow ReservationMoreFieldRow
        {
            get
            {
                CheckPrepared();
                if (fReservationMoreFieldRow == null)
                {
                    fReservationMoreFieldRow = ReservationMoreFieldTable.NewRow();
                }
                return fReservationMoreFieldRow;
            }
            set
            {
                CheckPrepared();
                fReservationMoreFieldRow = value;
            }
        }

        /// <summary>
        /// Current amount row, a leaf not read by AddRow.
        /// </summary>
        public DataRow AmountRow
        {
            get
            {
                CheckPrepared();
                if (fAmountRow == null)
                {
                    fAmountRow = AmountTable.NewRow();
                }
                return fAmountRow;
            }
            set
            {
                CheckPrepared();
                fAmountRow = value;
            }
        }

        /// <summary>
        /// Current segment row, a leaf not read by AddRow.
        /// </summary>
        public DataRow SegmentRow
        {
            get
            {
                CheckPrepared();
                if (fSegmentRow == null)
                {
                    fSegmentRow = SegmentTable.NewRow();
                }
                return fSegmentRow;
            }
            set
            {
                CheckPrepared();
                fSegmentRow = value;
            }
        }

        /// <summary>
        /// Creates its row through AttachmentTable, so a first read runs CheckPrepared twice: once
        /// here and once in the table getter.
        /// </summary>
        public DataRow AttachmentRow
        {
            get
            {
                CheckPrepared();
                if (fAttachmentRow == null)
                {
                    fAttachmentRow = AttachmentTable.NewRow();
                }
                return fAttachmentRow;
            }
            set
            {
                CheckPrepared();
                fAttachmentRow = value;
            }
        }

        #endregion Literal properties

        #region AddRow method override

        /// <summary>
        /// Ties a child row to its parent before passing it on. The switch picks the parent by the
        /// row's table name: trip-level tables go to ResCardRow, reservation-level tables to
        /// ReservationRow, and provider-level tables to ProviderRow. For example, adding a provItin
        /// row hands LinkTableRows the row, provider_LinkNo, the current ProviderRow and
        /// providerNo. Rows of resCard and of any table without a case skip linking. A null row
        /// throws at row.Table before anything is linked.
        /// </summary>
        public override DataRow AddRow(DataRow row)
        {
            // Matches on the row's DataTable name, so the row should come from this dataset's
            // tables, for example through a row property or NewRow on a table property. A row
            // whose table has another name falls through unlinked.
            switch (row.Table.TableName)
            {
                // Trip passenger, trip extra-field, attachment and reservation rows all name the
                // current trip row and its ResCardNo column as the parent.
                case Table_ResCardPassenger:
                    LinkTableRows(row, Field_ResCardPassenger_ResCard_LinkNo, ResCardRow,
                                        Field_ResCard_ResCardNo);
                    break;
                case Table_ResCard_MoreField:
                    LinkTableRows(row, Field_MoreField_ResCard_LinkNo, ResCardRow,
                                        Field_ResCard_ResCardNo);
                    break;

                case Table_Attachment:
                    LinkTableRows(row, Field_Attachment_ResCard_LinkNo, ResCardRow,
                        Field_ResCard_ResCardNo);
                    break;
                // Adding a reservation links it to the trip but does not make it the current
                // ReservationRow. Set that property separately before adding the reservation's
                // children.
                case Table_Reservation:
                    LinkTableRows(row, Field_Reservation_ResCard_LinkNo, ResCardRow,
                                        Field_ResCard_ResCardNo);
                    break;
                    
                // All reservation-level children name the current ReservationRow and
                // ReservationNo. Reading the property creates a blank reservation row if none was
                // set.
                case Table_ResrvtnPassenger:
                    LinkTableRows(row, Field_ResrvtnPassenger_Reservation_LinkNo, ReservationRow,
                                        Field_Reservation_ReservationNo);
                    break;
                // Destinations belong to the trip, like the trip-level cases above.
                case Table_Destination:
                    LinkTableRows(row, Field_Destination_ResCard_LinkNo, ResCardRow,
                                        Field_ResCard_ResCardNo);
                    break;
                // Adding a provider does not make it the current ProviderRow; the provPass and
                // provItin cases below read whatever ProviderRow already holds.
                case Table_Provider:
                    LinkTableRows(row, Field_Provider_Reservation_LinkNo, ReservationRow,
                                        Field_Reservation_ReservationNo);
                    break;
                case Table_Reservation_MoreField:
                    LinkTableRows(row, Field_MoreField_Reservation_LinkNo, ReservationRow,
                                        Field_Reservation_ReservationNo);
                    break;
                case Table_Amount:
                    LinkTableRows(row, Field_Amount_Reservation_LinkNo, ReservationRow,
                                        Field_Reservation_ReservationNo);
                    break;

                // Provider-level children sit two levels below the trip. They are linked only to
                // the provider, not directly to the reservation or the trip.
                case Table_Provider_Passenger:
                    LinkTableRows(row, Field_ProvPassenger_Provider_LinkNo, ProviderRow,
                                        Field_Provider_ProviderNo);
                    break;
                case Table_Segment:
                    LinkTableRows(row, Field_Segment_Provider_LinkNo, ProviderRow,
                                        Field_Provider_ProviderNo);
                    break;
            }

            // Every row, linked or not, goes to the base AddRow, and its result is returned as is.
            return base.AddRow(row);
        }
        #endregion AddRow method override
    }
    #endregion ResCard
}
