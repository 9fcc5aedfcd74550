/*
 * Describes a reservation-card search to its base search class. The constructor hands the session
 * to BaseSearchDataset, and ClassName reports the fixed name "resCardQuery". Everything else is
 * string constants: public parameter keys for search filters, and public column names for result
 * fields, each column carrying a short table prefix. No method here builds a query or reads a
 * result, so these constants matter only through the string values that other code passes around
 * or looks up.
 */
using System;
using Newtonsoft.Json;

namespace Pelririo.Trams.AppServer.Client
{
    public class ResCardSearch : BaseSearchDataset
    {
        #region STATIC MEMBERS

        /// <summary>
        /// Returned by the ClassName getter, so this string is the name every ResCardSearch
        /// instance reports to its base class.
        /// </summary>
        private const String Literal_ResCardQuery = "resCardQuery";
        private const String Literal_ResCardQueryExclude = "resCardQueryExclude";
        private const String Literal_ResCardHistory = "ResCardHistory";
        private const String Literal_ReservationHistory = "ReservationHistory";

        private const String Table_ResCardReservation = "ResCardReservation";
        #endregion

        #region FIELDS
        #region ACTION PARAMETERS
        // Search

        public const String Param_ClientNo = "clientNo";
        /// <summary>
        /// Range filters are split into two keys, a From and a To, as with tripStartDateFrom and
        /// tripStartDateTo, so each bound is a separate key rather than one combined range value.
        /// </summary>
        public const String Param_TripStartDateFrom = "tripStartDateFrom";
        public const String Param_TripStartDateTo = "tripStartDateTo";
        public const String Param_TripEndDateFrom = "tripEndDateFrom";
        public const String Param_TripEndDateTo = "tripEndDateTo";
        public const String Param_DepositDueDateFrom = "depositDueDateFrom";
        public const String Param_DepositDueDateTo = "depositDueDateTo";
        /// <summary>
        /// The identifier says FinalPayDue while the value is finalPayDateFrom. Only the value
        /// exists at run time, so lookups must match "finalPayDateFrom", not a string rebuilt from
        /// the constant name.
        /// </summary>
        public const String Param_FinalPayDueDateFrom = "finalPayDateFrom";
        public const String Param_FinalPayDueDateTo = "finalPayDateTo";
        public const String Param_ResCardNoFrom = "resCardNoFrom";
        public const String Param_ResCardNoTo = "resCardNoTo";
        public const String Param_TravelerName = "travelerName";
        public const String Param_CreateAgentNo = "createAgentNo";
        public const String Param_Status = "status";
        public const String Param_ResCycleCombo = "resCycleCombo";
        public const String Param_ResCycle = "resCycle";
        public const String Param_MarketingSource = "marketingSource";
        public const String Param_TripName = "tripName";
        public const String Param_Group = "group";
        public const String Param_Region = "region";
        public const String Param_Destination = "destination";
        public const String Param_Locator = "locator";
        public const String Param_Activities = "activities";
        public const String Param_Branch = "branch";
        /// <summary>
        /// These modify keys cover the action, a date range and the user for the card itself. A
        /// parallel set whose values carry the reservation prefix appears further down.
        /// </summary>
        public const String Param_ModifyAction = "modifyAction";
        public const String Param_ModifyDateFrom = "modifyDateFrom";
        public const String Param_ModifyDateTo = "modifyDateTo";
        public const String Param_ModifyBy = "modifyBy";
        /// <summary>
        /// Money filters follow the same From/To pairing as the dates, with one pair for the
        /// confirmed fare and one for the confirmed commission.
        /// </summary>
        public const String Param_ConfirmedTotalFareFrom = "confirmedTotalFareFrom";
        public const String Param_ConfirmedTotalFareTo = "confirmedTotalFareTo";
        public const String Param_ConfirmedTotalCommFrom = "confirmedTotalCommFrom";
        public const String Param_ConfirmedTotalCommTo = "confirmedTotalCommTo";
        /// <summary>
        /// Profile filter values start with "profile", while the matching result columns below use
        /// the pr_ prefix, so parameter keys and column names are two separate namings and cannot
        /// be derived from each other.
        /// </summary>
        public const String Param_ProfileIsActive = "profileIsActive";
        public const String Param_ProfilePrimaryAgent = "profilePrimaryAgent";
        public const String Param_ResCardMoreFieldNo = "resCardMoreFieldNo";
        public const String Param_ResCardMoreFieldValue = "resCardMoreFieldValue";
        /// <summary>
        /// From here down to the SP group, the values share the "reservation" prefix. Keep new
        /// reservation-level keys in that form so they sort with the rest.
        /// </summary>
        public const String Param_ResCardInvoiced = "resCardInvoiced";
        public const String Param_ReservationInvoiced = "reservationInvoiced";
        public const String Param_ReservationInvoiceIssueDateFrom = "reservationInvoiceIssueDateFrom";
        public const String Param_ReservationInvoiceIssueDateTo = "reservationInvoiceIssueDateTo";
        public const String Param_ReservationPulledFromInventory = "reservationPulledFromInventory";
        public const String Param_ReservationTravelCategory = "reservationTravelCategory";
        public const String Param_ReservationVendor = "reservationVendor";
        public const String Param_ReservationDateFrom = "reservationDateFrom";
        public const String Param_ReservationDateTo = "reservationDateTo";
        public const String Param_ReservationDepositDueDateFrom = "reservationDepositDueDateFrom";
        public const String Param_ReservationDepositDueDateTo = "reservationDepositDueDateTo";
        /// <summary>
        /// The values spell reservationFinalPymntDueDateFrom and reservationFinalPymntDueDateTo,
        /// and that exact spelling is what any sender or reader of the key must use.
        /// </summary>
        public const String Param_ReservationFinalymntDueDateFrom = "reservationFinalPymntDueDateFrom";
        public const String Param_ReservationFinalymntDueDateTo = "reservationFinalPymntDueDateTo";
        public const String Param_ReservationConfirmationNumber = "reservationConfirmationNumber";
        public const String Param_ReservationLocator = "reservationLocator";
        public const String Param_ReservationPromoID = "reservationPromoID";
        public const String Param_ReservationGroupRateCode = "reservationGroupRateCode";
        public const String Param_ReservationGroupID = "reservationGroupID";
        public const String Param_ReservationSourceOfBooking = "reservationSourceOfBooking";
        /// <summary>
        /// The identifier ends in HostNo, but the value is reservationHomeHost_LinkNo, which is the
        /// string any lookup has to use.
        /// </summary>
        public const String Param_ReservationHostNo = "reservationHomeHost_LinkNo";
        public const String Param_ReservationStatus = "reservationStatus";
        public const String Param_ReservationBookingStatus = "reservationBookingStatus";
        public const String Param_ReservationInvoiceOutOfCBP = "reservationInvoiceOutOfCBP";
        public const String Param_ReservationDurationFrom = "reservationDurationFrom";
        public const String Param_ReservationDurationTo = "reservationDurationTo";
        public const String Param_ReservationNoOfUnitsFrom = "reservationNoOfUnitsFrom";
        public const String Param_ReservationNoOfUnitsTo = "reservationNoOfUnitsTo";
        public const String Param_ReservationNoOfPaxFrom = "reservationNoOfPaxFrom";
        public const String Param_ReservationNoOfPaxTo = "reservationNoOfPaxTo";
        public const String Param_ReservationInternationalInd = "reservationInternationalInd";
        public const String Param_ReservationTotalFareFrom = "reservationTotalFareFrom";
        public const String Param_ReservationTotalFareTo = "reservationTotalFareTo";
        public const String Param_ReservationTotalCommFrom = "reservationTotalCommFrom";
        public const String Param_ReservationTotalCommTo = "reservationTotalCommTo";
        public const String Param_ReservationMoreFieldNo = "reservationMoreFieldNo";
        public const String Param_ReservationMoreFieldValue = "reservationMoreFieldValue";
        public const String Param_ReservationModifyAction = "reservationModifyAction";
        public const String Param_ReservationModifyDateFrom = "reservationModifyDateFrom";
        public const String Param_ReservationModifyDateTo = "reservationModifyDateTo";
        public const String Param_ReservationModifyBy = "reservationModifyBy";
        /// <summary>
        /// The SP keys start with an uppercase prefix, unlike the camelCase keys above. Keep that
        /// casing exactly as written when copying or adding keys.
        /// </summary>
        public const String Param_SPTravelCategory = "SPTravelCategory";
        public const String Param_SPStartDateFrom = "SPStartDateFrom";
        public const String Param_SPStartDateTo = "SPStartDateTo";
        public const String Param_SPEndDateFrom = "SPEndDateFrom";
        public const String Param_SPEndDateTo = "SPEndDateTo";
        public const String Param_SPDepartCityCode = "SPDepartCityCode";
        public const String Param_SPDepartCityName = "SPDepartCityName";
        public const String Param_SPArriveCityCode = "SPArriveCityCode";
        public const String Param_SPArriveCityName = "SPArriveCityName";
        public const String Param_SPAirlineCode = "SPAirlineCode";
        public const String Param_SPServiceProviderCode = "SPServiceProviderCode";
        public const String Param_SPServiceProviderName = "SPServiceProviderName";
        public const String Param_SPCategory = "SPCategory";
        public const String Param_SPDescription = "SPDescription";
        public const String Param_SPDeck = "SPDeck";
        public const String Param_SPCabinRoom = "SPCabinRoom";
        public const String Param_SPDining = "SPDining";
        public const String Param_SPSmoking = "SPSmoking";
        public const String Param_SPAllocatedTotalFareFrom = "SPAllocatedTotalFareFrom";
        public const String Param_SPAllocatedTotalFareTo = "SPAllocatedTotalFareTo";
        public const String Param_SPAllocatedTotalCommFrom = "SPAllocatedTotalCommFrom";
        public const String Param_SPAllocatedTotalCommTo = "SPAllocatedTotalCommTo";
        #endregion

        #region PREFIXES

        /// <summary>
        /// The column constants below spell their prefix inline rather than concatenating these
        /// values. Editing a prefix here therefore changes no column name, so a prefix and its
        /// columns must be edited together.
        /// </summary>
        private const String Prefix_ResCard = "rc_";
        private const String Prefix_Profile = "pr_";
        private const String Prefix_Reservation = "rsv_";
        private const String Prefix_Provider = "prv_";
        private const String Prefix_ResCardPassenger = "rpa_";
        #endregion

        #region COLUMNS

        /// <summary>
        /// The key column has no prefix and sits outside the grouped column regions, making it the
        /// only column name here without one.
        /// </summary>
        public const String Col_ResCardNo = "resCardNo";
        #region RESCARD
        /// <summary>
        /// Card columns start with rc_, matching Prefix_ResCard.
        /// </summary>
        public const String Col_ResCard_Branch_LinkNo = "rc_branch_LinkNo";
        public const String Col_ResCard_CreateDate = "rc_createDate";
        public const String Col_ResCard_TripStartDate = "rc_tripStartDate";
        public const String Col_ResCard_TripEndDate = "rc_tripEndDate";
        public const String Col_ResCard_TripTitle = "rc_tripTitle";
        public const String Col_ResCard_TripLocator = "rc_tripLocator";
        public const String Col_ResCard_GroupName = "rc_groupName";
        public const String Col_ResCard_DestinationByRegion = "rc_destinationByRegion";
        public const String Col_ResCard_TripSource = "rc_tripSource";
        public const String Col_ResCard_AgentRemarks = "rc_agentRemarks";
        public const String Col_ResCard_ClientFeedback = "rc_clientFeedback";
        public const String Col_ResCard_Status = "rc_status";
        public const String Col_ResCard_ResCycle = "rc_resCycle";
        public const String Col_ResCard_ClientNo = "rc_clientNo";
        public const String Col_ResCard_ClientName = "rc_clientName";
        public const String Col_ResCard_CreateAgent_LinkNo = "rc_createAgent_LinkNo";
        public const String Col_ResCard_CreateAgent_Name = "rc_createAgent_Name";

        public const String Col_ResCard_ConfirmedTotal = "rc_confirmedTotal";
        public const String Col_ResCard_InvoicedTotal = "rc_invoicedTotal";
        public const String Col_ResCard_Balance = "rc_balance";
        public const String Col_ResCard_BillToAddress = "rc_billToAddress";
        public const String Col_ResCard_ShipToAddress = "rc_shipToAddress";
        public const String Col_ResCard_UseProfBillTo = "rc_useProfBillTo";
        public const String Col_ResCard_UseProfShipTo = "rc_useProfShipTo";
        public const String Col_ResCard_Destination = "rc_destination";
        public const String Col_ResCard_ConfirmedTotalComm = "rc_confirmedTotalComm";
        public const String Col_ResCard_StatusCreated = "rc_statusCreated";
        public const String Col_ResCard_StatusUpdated = "rc_statusUpdated";
        /// <summary>
        /// Casing varies within this group, as with rc_StatusDateTime beside rc_statusCreated, so
        /// copy values exactly instead of rebuilding them from the pattern.
        /// </summary>
        public const String Col_ResCard_StatusDateTime = "rc_StatusDateTime";
        public const String Col_ResCard_ModifyStatus = "rc_modifyStatus";
        public const String Col_ResCard_InvoicedDate = "rc_invoicedDate";

        #endregion

        #region PROFILE
        /// <summary>
        /// Profile columns use pr_, matching Prefix_Profile. These are column names only; this
        /// class reads no data through them.
        /// </summary>
        public const String Col_Profile_IsActive = "pr_isActive";
        public const String Col_Profile_ProfileNo = "pr_profileNo";
        public const String Col_Profile_ProfileType_LinkCode = "pr_profileType_LinkCode";
        public const String Col_Profile_Name = "pr_name";
        public const String Col_Profile_InterfaceID = "pr_interfaceID";
        public const String Col_Profile_FirstName = "pr_firstName";
        public const String Col_Profile_MiddleName = "pr_middleName";
        public const String Col_Profile_LastName = "pr_lastName";
        public const String Col_Profile_CourtesyTitle = "pr_courtesyTitle";
        public const String Col_Profile_CreationDate = "pr_creationDate";
        public const String Col_Profile_CreateBy = "pr_createBy";
        public const String Col_Profile_WebId = "pr_webId";
        public const String Col_Profile_WebPassword = "pr_webPassword";
        public const String Col_Profile_AdditionalName = "pr_additionalName";
        public const String Col_Profile_ModifyBy = "pr_modifyBy";
        public const String Col_Profile_ModifyDateTime = "pr_modifyDateTime";
        public const String Col_Profile_PrimaryAgent_Name = "pr_primaryAgent_Name";
        public const String Col_Profile_ReferredBy = "pr_referredBy";
        public const String Col_Profile_Salutation = "pr_salutation";
        #endregion

        #region RESERVATION

        /// <summary>
        /// Reservation columns use rsv_. Note that rsv_StatusUpdated and rsv_StatusDateTime have an
        /// uppercase S after the prefix, unlike rsv_statusCreated.
        /// </summary>
        public const String Col_Reservation_ReservationNo = "rsv_reservationNo";
        public const String Col_Reservation_CalcTotalBase = "rsv_calcTotalBase";
        public const String Col_Reservation_CalcTotalComm = "rsv_calcTotalComm";
        public const String Col_Reservation_CalcTotalTax = "rsv_calcTotalTax";
        public const String Col_Reservation_CalcTotalFare = "rsv_calcTotalFare";
        public const String Col_Reservation_ResConfStatus_LinkNo = "rsv_resConfStatus_LinkNo";
        public const String Col_Reservation_ConfirmationNumber = "rsv_confirmationNumber";
        public const String Col_Reservation_TravelCategory_LinkNo = "rsv_travelCategory_LinkNo";
        public const String Col_Reservation_Vendor = "rsv_vendor";
        public const String Col_Reservation_ResDate = "rsv_resDate";
        public const String Col_Reservation_DepositDueDate = "rsv_depositDueDate";
        public const String Col_Reservation_FinalPymntDueDate = "rsv_finalPymntDueDate";
        public const String Col_Reservation_StatusCreated = "rsv_statusCreated";
        public const String Col_Reservation_StatusUpdated = "rsv_StatusUpdated";
        public const String Col_Reservation_StatusDateTime = "rsv_StatusDateTime";
        public const String Col_Reservation_ModifyStatus = "rsv_modifyStatus";
        public const String Col_Reservation_InvoicedCommission = "rsv_invoicedCommission";

        #endregion

        #region PROVIDER

        /// <summary>
        /// Provider columns use prv_, matching Prefix_Provider.
        /// </summary>
        public const String Col_Provider_ProviderNo = "prv_providerNo";
        public const String Col_Provider_AllocatedTotalFare = "prv_allocatedTotalFare";
        public const String Col_Provider_StartDate = "prv_startDate";
        public const String Col_Provider_EndDate = "prv_endDate";
        public const String Col_Provider_Name = "prv_name";
        public const String Col_Provider_TravelCategory_LinkNo = "prv_travelCategory_LinkNo";
        #endregion

        #region PASSENGER NAMES

        /// <summary>
        /// The passenger-name columns are grouped by content, not by table: one per card passenger
        /// (rpa_), one lead name at card level (rc_), and one lead name at reservation level
        /// (rsv_), each carrying the prefix of its own group.
        /// </summary>
        public const String Col_ResCardPassenger_PassengerName = "rpa_passname";
        public const String Col_ResCard_LeadPassengerName = "rc_leadPassname";
        public const String Col_Reservation_LeadPassengerName = "rsv_leadPassname";

        #endregion

        #endregion

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Adds no state of its own. The session goes straight to the base constructor unchanged,
        /// and nothing else runs.
        /// </summary>
        public ResCardSearch(Session session) : base(session)
        {
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Returns the name of the class being wrapped
        /// </summary>.
        protected override String ClassName
        {
            // The getter returns the same constant on every call, regardless of which parameter
            // keys are in use, so the reported name is fixed for the class rather than varying per
            // search.
            get { return Literal_ResCardQuery; }
        }
        #endregion
    }
}
