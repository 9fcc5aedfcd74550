/*
 * Holds a travel profile as one DataSet: a master profile table plus many child tables for
 * passengers, addresses, cards, communications, remarks and similar records. Table names are
 * private constants reached only through the XxxTable properties, while column names are public
 * constants callers use to index rows. Every table and row accessor calls CheckPrepared before it
 * touches Dataset. Each XxxRow property keeps one current row per table, creating a detached row
 * on first read unless one was assigned. AddRow ties a new child row to the current ProfileRow,
 * PassengerRow or ItinInvRemarksRow before handing it to the base class, so a parent row should be
 * set before its children are added.
 */
using System.Data;

namespace Pelririo.Trams.AppServer.Client
{
	/// <summary>
	/// Dataset, CheckPrepared and LinkTableRows are called unqualified, so by C# name lookup they
	/// are members inherited from BaseUpdateDataset; this class contributes the names, the
	/// accessors and the parent linking in AddRow.
	/// </summary>
	public class Profile : BaseUpdateDataset
	{
		/// <summary>
		/// Returned by ClassName; it has the same text as Table_Profile but is a separate constant,
		/// so changing the table name does not change the class name, or the reverse.
		/// </summary>
		private const string Literal_Profile = @"profile";

		/// <summary>
		/// Public one-letter codes, one for each profile kind named in the constant, so callers can
		/// use the names instead of repeating the letters.
		/// </summary>
		public const string Literal_ProfileType_Leisure = @"I";
		public const string Literal_ProfileType_Corporate = @"C";
		public const string Literal_ProfileType_Vendor = @"V";
		public const string Literal_ProfileType_Agent = @"A";
		public const string Literal_ProfileType_Other = @"O";
		/// <summary>
		/// Table names from here on are private; C# string switches compare with case sensitivity,
		/// so AddRow only takes a branch when row.Table.TableName matches one of these constants
		/// character for character.
		/// </summary>
		private const string Table_Profile = @"profile";		
		/// <summary>
		/// profileNo is the parent column AddRow passes to LinkTableRows for every profile-level
		/// child table, with the current ProfileRow as the parent row.
		/// </summary>
		public const string Field_Profile_ProfileNo = @"profileNo";
		public const string Field_Profile_ProfileType_LinkCode = @"profileType_LinkCode";
		public const string Field_Profile_Name = @"name";
		public const string Field_Profile_InterfaceID = @"interfaceID";
		public const string Field_Profile_Title = @"title";
		public const string Field_Profile_BusinessType = @"businessType";
		public const string Field_Profile_FirstName = @"firstName";
		public const string Field_Profile_LastName = @"lastName";
		public const string Field_Profile_MiddleInit = @"middleInit";
		public const string Field_Profile_CourtesyTitle = @"courtesyTitle";
		public const string Field_Profile_ModifyBy = @"modifyBy";
		public const string Field_Profile_ModifyDateTime = @"modifyDateTime";
		public const string Field_Profile_CreationDate = @"creationDate";
		public const string Field_Profile_AirlineNo = @"airlineNo";
		public const string Field_Profile_GL_LinkNo = @"GL_LinkNo";
		public const string Field_Profile_PreferredVendor = @"preferredVendor";
		public const string Field_Profile_Notes = @"notes";
		public const string Field_Profile_AdditionalNotes = @"additionalNotes";
		public const string Field_Profile_Other = @"other";
		public const string Field_Profile_StmtRemarks = @"stmtRemarks";
		public const string Field_Profile_IsActive = @"isActive";
		public const string Field_Profile_PayeeName = @"payeeName";
		public const string Field_Profile_Rate1 = @"rate1";
		public const string Field_Profile_OutsideRate = @"outsideRate";
		public const string Field_Profile_UnappliedBalance = @"unappliedBalance";
		public const string Field_Profile_TravelPref = @"travelPref";
		public const string Field_Profile_Salutation = @"salutation";
		public const string Field_Profile_PrimaryAgent_LinkNo = @"primaryAgent_LinkNo";
		public const string Field_Profile_CB_Notes = @"CB_Notes";
		public const string Field_Profile_VendorId = @"vendorId";
		public const string Field_Profile_ReferredBy = @"referredBy";
		public const string Field_Profile_ServiceProviderOnly = @"serviceProviderOnly";
		public const string Field_Profile_Branch_LinkNo = @"branch_LinkNo";
		public const string Field_Profile_AgencyRemarks = @"agencyRemarks";
		public const string Field_Profile_CreateBy = @"createBy";
		public const string Field_Profile_WebId = @"webId";
		public const string Field_Profile_WebPassword = @"webPassword";
		public const string Field_Profile_Misc1 = @"misc1";
		public const string Field_Profile_Misc2 = @"misc2";
		public const string Field_Profile_GL2_LinkNo = @"GL2_LinkNo";
		public const string Field_Profile_GL2Rate = @"GL2Rate";
		public const string Field_Profile_CreditLimit = @"creditLimit";
		public const string Field_Profile_GLBranch_LinkNo = @"GLBranch_LinkNo";
		public const string Field_Profile_CheckRemarks = @"checkRemarks";
		public const string Field_Profile_AltInterfaceID = @"altInterfaceID";
		public const string Field_Profile_BankAccountNo = @"bankAccountNo";
		public const string Field_Profile_BankRoutingNo = @"bankRoutingNo";
		public const string Field_Profile_CBNotesBlobType_LinkNo = @"CBNotesBlobType_LinkNo";
		public const string Field_Profile_BankAccountNoEncrypt = @"bankAccountNoEncrypt";
		public const string Field_Profile_CBPLookupItem_LinkNo = @"CBPLookupItem_LinkNo";
		public const string Field_Profile_AdditionalName = @"additionalName";
		public const string Field_Profile_ProfileID = @"profileID";
		public const string Field_Profile_MiscEcoValue = @"miscEcoValue";
		public const string Field_Profile_PrivLabel_LinkNo1 = @"privLabel_LinkNo1";
		public const string Field_Profile_Seg_LinkNo1 = @"seg_LinkNo1";
		public const string Field_Profile_PrivLabel_LinkNo2 = @"privLabel_LinkNo2";
		public const string Field_Profile_Seg_LinkNo2 = @"seg_LinkNo2";
		public const string Field_Profile_PCC = @"PCC";
		public const string Field_Profile_SPModDateTime = @"SPModDateTime";
		public const string Field_Profile_SPUniqueID = @"SPUniqueID";
		public const string Field_Profile_SyncModDateTime = @"syncModDateTime";
		/// <summary>
		/// AddRow uses this set for both card tables: profile_LinkNo when linking card rows to the
		/// profile, and passenger_LinkNo when linking passengerCard rows to the passenger.
		/// </summary>
		private const string Table_Profile_Card = @"card";		
		public const string Field_Card_CCNo = @"CCNo";
		public const string Field_Card_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_Card_Passenger_LinkNo = @"passenger_LinkNo";
		public const string Field_Card_CCNumber = @"CCNumber";
		public const string Field_Card_NameOnAcct = @"nameOnAcct";
		public const string Field_Card_ExpDate = @"expDate";
		public const string Field_Card_CardType_LinkNo = @"cardType_LinkNo";
		public const string Field_Card_CardTypeDesc = @"cardTypeDesc";
		public const string Field_Card_IssuedBy = @"issuedBy";
		public const string Field_Card_CardCode = @"cardCode";
		public const string Field_Card_CardDescription = @"cardDescription";
		public const string Field_Card_FFMiles = @"FFMiles";
		public const string Field_Card_FFMilesDate = @"FFMilesDate";
		public const string Field_Card_CardLimit = @"cardLimit";
		public const string Field_Card_CardDetails = @"cardDetails";
		public const string Field_Card_SecurityCode = @"securityCode";
		public const string Field_Card_MergeToPNR = @"mergeToPNR";
		public const string Field_Card_SortNo = @"sortNo";
		public const string Field_Card_NumberEncrypt = @"numberEncrypt";
		public const string Field_Card_CCDataMasked = @"CCDataMasked";
		public const string Field_Card_SPUniqueID = @"SPUniqueID";
		public const string Field_Card_TravelerName = @"travelerName";
		public const string Field_Card_SyncModDateTime = @"syncModDateTime";
		/// <summary>
		/// The address table has both a profile and a passenger link column; AddRow links address
		/// rows to the profile, while passengerAddr rows pass through AddRow with no linking step.
		/// </summary>
		private const string Table_Profile_Address = @"address";		
		public const string Field_Address_AddressNo = @"addressNo";
		public const string Field_Address_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_Address_Passenger_LinkNo = @"passenger_LinkNo";
		public const string Field_Address_Address1 = @"address1";
		public const string Field_Address_Address2 = @"address2";
		public const string Field_Address_City = @"city";
		public const string Field_Address_State = @"state";
		public const string Field_Address_Zip = @"zip";
		public const string Field_Address_Country = @"country";
		public const string Field_Address_AptSuite = @"aptSuite";
		public const string Field_Address_Description = @"description";
		public const string Field_Address_PermitMarket = @"permitMarket";
		public const string Field_Address_IsValid = @"isValid";
		public const string Field_Address_SPUniqueID = @"SPUniqueID";
		public const string Field_Address_SyncModDateTime = @"syncModDateTime";
		/// <summary>
		/// The client-agent table is named agent, and its link to the profile is client_LinkNo
		/// rather than profile_LinkNo; AddRow uses Field_ClientAgent_Client_LinkNo for that reason.
		/// </summary>
		private const string Table_ClientAgent = @"agent";
		public const string Field_ClientAgent_RecNo = @"recNo";
		public const string Field_ClientAgent_Client_LinkNo = @"client_LinkNo";
		public const string Field_ClientAgent_Agent_LinkNo = @"agent_LinkNo";
		public const string Field_ClientAgent_StartDate = @"startDate";
		public const string Field_ClientAgent_EndDate = @"endDate";
		public const string Field_ClientAgent_AgentStatus_LinkCode = @"agentStatus_LinkCode";
		public const string Field_ClientAgent_Remarks = @"remarks";
		public const string Field_ClientAgent_Amount = @"amount";
		public const string Field_ClientAgent_Rate = @"rate";
		public const string Field_ClientAgent_Name = @"name";
		/// <summary>
		/// Communication columns; AddRow links comm rows through profile_LinkNo and passengerComm
		/// rows through passenger_LinkNo, both names taken from this set.
		/// </summary>
		private const string Table_Profile_Comm = @"comm";		
		public const string Field_Comm_CommNo = @"commNo";
		public const string Field_Comm_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_Comm_Passenger_LinkNo = @"passenger_LinkNo";
		public const string Field_Comm_IsPrimary = @"isPrimary";
		public const string Field_Comm_CommType_LinkNo = @"commType_LinkNo";
		public const string Field_Comm_CommValue = @"commValue";
		public const string Field_Comm_Description = @"description";
		public const string Field_Comm_PermitMarket = @"permitMarket";
		public const string Field_Comm_SortNo = @"sortNo";
		public const string Field_Comm_IsValid = @"isValid";
		public const string Field_Comm_SOCMedSubType_LinkNo = @"SOCMedSubType_LinkNo";
		public const string Field_Comm_SPUniqueID = @"SPUniqueID";
		public const string Field_Comm_TravelerName = @"travelerName";
		public const string Field_Comm_ExtraSortNo = @"extraSortNo";
		public const string Field_Comm_IsPrimPass = @"isPrimPass";
		public const string Field_Comm_SyncModDateTime = @"syncModDateTime";
		/// <summary>
		/// specialDate rows link to the profile through profile_LinkNo in AddRow, the same way as
		/// most profile-level tables.
		/// </summary>
		private const string Table_SpecialDate = @"specialDate";		
		public const string Field_SpecialDate_SpecialDateNo = @"specialDateNo";
		public const string Field_SpecialDate_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_SpecialDate_Passenger_LinkNo = @"passenger_LinkNo";
		public const string Field_SpecialDate_SpecialDateType_LinkNo = @"specialDateType_LinkNo";
		public const string Field_SpecialDate_SpecialDateTypeDesc = @"specialDateTypeDesc";
		public const string Field_SpecialDate_MonthDay = @"monthDay";
		public const string Field_SpecialDate_YearMonthDay = @"yearMonthDay";
		public const string Field_SpecialDate_Description = @"description";
		public const string Field_SpecialDate_SortNo = @"sortNo";
		/// <summary>
		/// The profile table is profilePNREntry and the passenger table is passengerPNREntry;
		/// AddRow links both with the Field_PNREntry_ column names, to ProfileRow and PassengerRow
		/// respectively.
		/// </summary>
		private const string Table_Profile_PNREntry = @"profilePNREntry";		
		public const string Field_PNREntry_EntryNo = @"entryNo";
		public const string Field_PNREntry_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_PNREntry_Passenger_LinkNo = @"passenger_LinkNo";
		public const string Field_PNREntry_Branch_LinkNo = @"branch_LinkNo";
		public const string Field_PNREntry_CRS = @"CRS";
		public const string Field_PNREntry_FieldGroup = @"fieldGroup";
		public const string Field_PNREntry_Description = @"description";
		public const string Field_PNREntry_Entry = @"entry";
		public const string Field_PNREntry_AlwaysMove = @"alwaysMove";
		public const string Field_PNREntry_DisplayOnScreen = @"displayOnScreen";
		public const string Field_PNREntry_AssignPosition = @"assignPosition";
		public const string Field_PNREntry_SortNo = @"sortNo";
		/// <summary>
		/// addressInstance pairs a profile with an address and an address type, plus twelve month
		/// columns JAN1 through DEC12; AddRow sets only its profile link.
		/// </summary>
		private const string Table_AddressInstance = @"addressInstance";
		public const string Field_AddressInstance_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_AddressInstance_AddrType_LinkNo = @"addrType_LinkNo";
		public const string Field_AddressInstance_Address_LinkNo = @"address_LinkNo";
		public const string Field_AddressInstance_JAN1 = @"JAN1";
		public const string Field_AddressInstance_FEB2 = @"FEB2";
		public const string Field_AddressInstance_MAR3 = @"MAR3";
		public const string Field_AddressInstance_APR4 = @"APR4";
		public const string Field_AddressInstance_MAY5 = @"MAY5";
		public const string Field_AddressInstance_JUN6 = @"JUN6";
		public const string Field_AddressInstance_JUL7 = @"JUL7";
		public const string Field_AddressInstance_AUG8 = @"AUG8";
		public const string Field_AddressInstance_SEP9 = @"SEP9";
		public const string Field_AddressInstance_OCT10 = @"OCT10";
		public const string Field_AddressInstance_NOV11 = @"NOV11";
		public const string Field_AddressInstance_DEC12 = @"DEC12";
		public const string Field_AddressInstance_SPUniqueID = @"SPUniqueID";
		public const string Field_AddressInstance_SyncModDateTime = @"syncModDateTime";
		/// <summary>
		/// Public, with the same text as the private Table_SpecialDate, so it names the
		/// special-date table for code outside this class.
		/// </summary>
		public const string Field_SpecialDate = @"specialDate";
		private const string Table_Marketing = @"marketing";		
		public const string Field_Marketing_MarketingNo = @"marketingNo";
		public const string Field_Marketing_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_Marketing_MarketingType_LinkNo = @"marketingType_LinkNo";
		public const string Field_Marketing_MarketingValue = @"marketingValue";
		/// <summary>
		/// The table itself is named travelCategory and is exposed as TravelCategoryTable; its rows
		/// link to the profile through profile_LinkNo.
		/// </summary>
		private const string Table_ProfileTravelCategory = @"travelCategory";
		public const string Field_ProfileTravelCategory_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_ProfileTravelCategory_TravelCategory_LinkNo = @"travelCategory_LinkNo";
		/// <summary>
		/// Only the profile link column of the attachment table is named here; AddRow uses it to
		/// tie attachment rows to ProfileRow.
		/// </summary>
		private const string Table_Attachment = @"attachment";
		public const string Field_Attachment_Profile_LinkNo = @"profile_LinkNo";
		private const string Table_AgentRate = @"agentRate";
		public const string Field_AgentRate_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_AgentRate_TravelType_LinkNo = @"travelType_LinkNo";
		public const string Field_AgentRate_InsideRate = @"insideRate";
		public const string Field_AgentRate_OutsideRate = @"outsideRate";
		public const string Field_AgentRate_InsideAmt = @"insideAmt";
		public const string Field_AgentRate_OutsideAmt = @"outsideAmt";
		/// <summary>
		/// AddRow links passenger rows to the profile through profile_LinkNo, one of the
		/// ProfilePassenger names listed among these columns, and uses passengerNo as the parent
		/// column for passengerComm, passengerCard and passengerPNREntry rows.
		/// </summary>
		private const string Table_Passenger = @"passenger";
		public const string Field_Passenger_PassengerNo = @"passengerNo";
		public const string Field_ProfilePassenger_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_ProfilePassenger_Passenger_LinkNo = @"passenger_LinkNo";
		public const string Field_ProfilePassenger_Relationship = @"relationship";
		public const string Field_ProfilePassenger_Dept = @"dept";
		public const string Field_ProfilePassenger_SortNo = @"sortNo";
		public const string Field_ProfilePassenger_IsPrimary = @"isPrimary";
		public const string Field_Passenger_Name = @"name";
		public const string Field_Passenger_LastName = @"lastName";
		public const string Field_Passenger_FirstName = @"firstName";
		public const string Field_Passenger_MiddleInit = @"middleInit";
		public const string Field_Passenger_Smoking = @"smoking";
		public const string Field_Passenger_CruiseSize = @"cruiseSize";
		public const string Field_Passenger_CruiseDining = @"cruiseDining";
		public const string Field_Passenger_HtlBedding = @"htlBedding";
		public const string Field_Passenger_HtlSpecial = @"htlSpecial";
		public const string Field_Passenger_HtlRoomLocation = @"htlRoomLocation";
		public const string Field_Passenger_AirSpecial = @"airSpecial";
		public const string Field_Passenger_CarSpecial = @"carSpecial";
		public const string Field_Passenger_Notes = @"notes";
		public const string Field_Passenger_Description = @"description";
		public const string Field_Passenger_PassportNo = @"passportNo";
		public const string Field_Passenger_PassportExpire = @"passportExpire";
		public const string Field_Passenger_OriginCountry = @"originCountry";
		public const string Field_Passenger_IssueDate = @"issueDate";
		public const string Field_Passenger_IssueCity = @"issueCity";
		public const string Field_Passenger_PassportNo2 = @"passportNo2";
		public const string Field_Passenger_PassportExpire2 = @"passportExpire2";
		public const string Field_Passenger_OriginCountry2 = @"originCountry2";
		public const string Field_Passenger_IssueDate2 = @"issueDate2";
		public const string Field_Passenger_IssueCity2 = @"issueCity2";
		public const string Field_Passenger_CourtesyTitle = @"courtesyTitle";
		public const string Field_Passenger_EscortPrefId = @"escortPrefId";
		public const string Field_Passenger_AirMeals = @"airMeals";
		public const string Field_Passenger_AirSeats = @"airSeats";
		public const string Field_Passenger_AirClass = @"airClass";
		public const string Field_Passenger_CarType = @"carType";
		public const string Field_Passenger_SpecialServices = @"specialServices";
		public const string Field_Passenger_Gender = @"gender";
		public const string Field_Passenger_Citizenship = @"citizenship";
		public const string Field_Passenger_Salutation = @"salutation";
		public const string Field_Passenger_BirthMDYMonth = @"birthMDYMonth";
		public const string Field_Passenger_BirthMDYDay = @"birthMDYDay";
		public const string Field_Passenger_BirthMDYYear = @"birthMDYYear";
		public const string Field_Passenger_RedressNo = @"redressNo";
		public const string Field_Passenger_KnownTravNo = @"knownTravNo";
		public const string Field_Passenger_EmergncName = @"emergncName";
		public const string Field_Passenger_EmergncRelationship = @"emergncRelationship";
		public const string Field_Passenger_EmergncPhone = @"emergncPhone";
		public const string Field_Passenger_EmergncEmail = @"emergncEmail";
		public const string Field_Passenger_EmergncMisc = @"emergncMisc";
		public const string Field_Passenger_TravelerID = @"travelerID";
		public const string Field_Passenger_AirMealPref = @"airMealPref";
		public const string Field_Passenger_AirMealPrefCode = @"airMealPrefCode";
		public const string Field_Passenger_Aircraft = @"aircraft";
		public const string Field_Passenger_CruiseSpecial = @"cruiseSpecial";
		public const string Field_Passenger_TourSpecial = @"tourSpecial";
		public const string Field_Passenger_CruiseShipName = @"cruiseShipName";
		public const string Field_Passenger_DepartPort = @"departPort";
		public const string Field_Passenger_Address_LinkNo = @"address_LinkNo";
		public const string Field_Passenger_SPUniqueID = @"SPUniqueID";
		public const string Field_Passenger_PCC = @"PCC";
		public const string Field_Passenger_SPModDateTime = @"SPModDateTime";
		public const string Field_Passenger_LinkedProfileCount = @"linkedProfileCount";
		public const string Field_Passenger_COMMVALUE_FAX = @"commValue_Fax";
		public const string Field_Passenger_COMMVALUE_PHONE = @"commValue_Phone";
		public const string Field_Passenger_COMMVALUE_EMAIL = @"commValue_Email";
		public const string Field_Passenger_COMMVALUE_WEB = @"commValue_Web";
		public const string Field_Passenger_SyncModDateTime = @"syncModDateTime";
		/// <summary>
		/// These passenger child tables declare no column constants of their own; AddRow names
		/// their passenger link column with the Comm, Card and PNREntry constants.
		/// </summary>
		private const string Table_Passenger_Address = @"passengerAddr";
		private const string Table_Passenger_Comm = @"passengerComm";
		private const string Table_Passenger_Card = @"passengerCard";
		private const string Table_Passenger_PNREntry = @"passengerPNREntry";
		/// <summary>
		/// passengerPrefVendor has a table accessor but no cached current row and no AddRow branch,
		/// so rows added for it are passed to the base class unchanged.
		/// </summary>
		private const string Table_PassengerPrefVendor = @"passengerPrefVendor";		
		public const string Field_PassengerPrefVendor_Passenger_LinkNo = @"passenger_LinkNo";
		public const string Field_PassengerPrefVendor_Vendor_LinkNo = @"vendor_LinkNo";
		public const string Field_PassengerPrefVendor_TravelCategory_LinkNo = @"travelCategory_LinkNo";
		public const string Field_PassengerPrefVendor_Desirability = @"desirability";
		public const string Field_PassengerPrefVendor_Special = @"special";
		public const string Field_PassengerPrefVendor_AirMealPref = @"airMealPref";
		public const string Field_PassengerPrefVendor_AirMealPrefCode = @"airMealPrefCode";
		public const string Field_PassengerPrefVendor_Aircraft = @"aircraft";
		public const string Field_PassengerPrefVendor_AirClass = @"airClass";
		public const string Field_PassengerPrefVendor_AirSeats = @"airSeats";
		public const string Field_PassengerPrefVendor_CarType = @"carType";
		public const string Field_PassengerPrefVendor_CruiseDining = @"cruiseDining";
		public const string Field_PassengerPrefVendor_CruiseSize = @"cruiseSize";
		public const string Field_PassengerPrefVendor_HtlRoomLocation = @"htlRoomLocation";
		public const string Field_PassengerPrefVendor_HtlBedding = @"htlBedding";
		public const string Field_PassengerPrefVendor_EscortPrefId = @"escortPrefId";
		public const string Field_PassengerPrefVendor_CruiseShipName = @"cruiseShipName";
		public const string Field_PassengerPrefVendor_DepartPort = @"departPort";
		public const string Field_PassengerPrefVendor_SPUniqueID = @"SPUniqueID";
		public const string Field_PassengerPrefVendor_Name = @"name";
		/// <summary>
		/// profileMarketing rows link to the profile through profile_LinkNo; code_LinkNo and
		/// category_LinkNo are not set by AddRow.
		/// </summary>
		private const string Table_ProfileMarketing = @"profileMarketing";		
		public const string Field_ProfileMarketing_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_ProfileMarketing_Code_LinkNo = @"code_LinkNo";
		public const string Field_ProfileMarketing_Checked = @"checked";
		public const string Field_ProfileMarketing_Category_LinkNo = @"category_LinkNo";
		/// <summary>
		/// Table name profMoreField, exposed as MoreFieldTable; each row holds one value for one
		/// category and links to the profile in AddRow.
		/// </summary>
		private const string Table_MoreField = @"profMoreField";		
		public const string Field_ProfMoreField_ProfMoreFieldNo = @"profMoreFieldNo";
		public const string Field_ProfMoreField_MoreFieldCat_LinkNo = @"moreFieldCat_LinkNo";
		public const string Field_ProfMoreField_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_ProfMoreField_FieldValue = @"fieldValue";
		/// <summary>
		/// itinInvRemarksNo is the parent key for itinInvRemInstance rows, and itinInvRemarks rows
		/// themselves link to the profile through profile_LinkNo.
		/// </summary>
		private const string Table_ItinInvRemarks = @"itinInvRemarks";		
		public const string Field_ItinInvRemarks_ItinInvRemarksNo = @"itinInvRemarksNo";
		public const string Field_ItinInvRemarks_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_ItinInvRemarks_Branch_LinkNo = @"branch_LinkNo";
		public const string Field_ItinInvRemarks_Description = @"description";
		public const string Field_ItinInvRemarks_AlwaysInclude = @"alwaysInclude";
		public const string Field_ItinInvRemarks_Remarks = @"remarks";
		public const string Field_ItinInvRemarks_SortNo = @"sortNo";
		public const string Field_ItinInvRemarks_SetupInd = @"setupInd";
		public const string Field_ItinInvRemarks_INCINV = @"incInv";
		public const string Field_ItinInvRemarks_INCITIN = @"incItin";
		public const string Field_ItinInvRemarks_INCSTMT = @"incStmt";
		public const string Field_ItinInvRemarks_INCRCPT = @"incRcpt";
		public const string Field_ItinInvRemarks_INCPROP = @"incProp";
		/// <summary>
		/// A child of itinInvRemarks rather than of the profile: AddRow links its
		/// itinInvRemarks_LinkNo column to itinInvRemarksNo of the current ItinInvRemarksRow.
		/// </summary>
		private const string Table_ItinInvRemInstance = @"itinInvRemInstance";		
		public const string Field_ItinInvRemInstance_ITININVREMARKS_LINKNO = @"itinInvRemarks_LinkNo";
		public const string Field_ItinInvRemInstance_RESREMARKSTYPE_LINKNO = @"resRemarksType_LinkNo";
		/// <summary>
		/// Table name profProvLink, exposed as ProvLinkTable; AddRow sets its profile link only.
		/// </summary>
		private const string Table_ProfProvLink = @"profProvLink";
		public const string Field_ProfProvLink_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_ProfProvLink_Provider_LinkNo = @"provider_LinkNo";
		/// <summary>
		/// vendorLiveConnect rows link to the profile through profile_LinkNo in AddRow.
		/// </summary>
		private const string Table_VendorLiveConnect = @"vendorLiveConnect";
		public const string Field_VendorLiveConnect_Profile_LinkNo = @"profile_LinkNo";
		public const string Field_VendorLiveConnect_LiveConnect_LinkNo = @"liveConnect_LinkNo";
		public const string Field_VendorLiveConnect_LiveConnectProviderName = @"liveConnectProviderName";
		public const string Field_VendorLiveConnect_VendorCode = @"vendorCode";
	
		/// <summary>
		/// One current row per table, each null until its XxxRow property is first read or
		/// assigned; AddRow reads the profile, passenger and itinerary-remarks ones as link
		/// parents.
		/// </summary>
		private System.Data.DataRow fProfileRow;
		private System.Data.DataRow fPassengerRow;
		private System.Data.DataRow fVendorLiveConnectRow;
		private System.Data.DataRow fProvLinkRow;
		private System.Data.DataRow fItinInvRemInstanceRow;
		private System.Data.DataRow fItinInvRemarksRow;
		private System.Data.DataRow fMoreFieldRow;
		private System.Data.DataRow fProfileMarketingRow;
		private System.Data.DataRow fAgentRateRow;
		private System.Data.DataRow fTravelCategoryRow;
		private System.Data.DataRow fMarketingRow;
		private System.Data.DataRow fAddressInstanceRow;
		private System.Data.DataRow fSpecialDateRow;
		private System.Data.DataRow fClientAgentRow;
		private System.Data.DataRow fProfileCommRow;
		private System.Data.DataRow fProfileCardRow;
		private System.Data.DataRow fProfileAddressRow;
		private System.Data.DataRow fProfilePNREntryRow;
		private System.Data.DataRow fPassengerCommRow;
		private System.Data.DataRow fPassengerCardRow;
		private System.Data.DataRow fPassengerAddressRow;
		private System.Data.DataRow fPassengerPNREntryRow;
		private System.Data.DataRow fAttachmentRow;
	
		/// <summary>
		/// Passes the session to the base class and does nothing more, so every cached row field
		/// starts out null.
		/// </summary>
		public Profile(Session session)
			: base(session)
		{
			
		
		}

		/// <summary>
		/// Overrides a base member; the value is the class literal "profile".
		/// </summary>
		protected override string ClassName
		{
			get { return Literal_Profile; }
		}

		/// <summary>
		/// Retrives the Master Data Table ProfileTable
		/// </summary>
		public System.Data.DataTable ProfileTable
		{
			get
			{
				// Each table accessor calls CheckPrepared before reading Dataset, so a table is
				// only looked up once the base class has passed that check.
				CheckPrepared();
				// DataTableCollection's string indexer returns null when the DataSet has no table
				// of that name, so a missing table shows up here as a null result rather than an
				// exception.
				return this.Dataset.Tables[Table_Profile];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table ClientAgentTable
		/// </summary>
		public System.Data.DataTable ClientAgentTable
		{
			get
			{
				CheckPrepared();
				// Property and table names differ here: ClientAgentTable returns the table named
				// agent.
				return this.Dataset.Tables[Table_ClientAgent];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table SpecialDateTable
		/// </summary>
		public System.Data.DataTable SpecialDateTable
		{
			get
			{
				CheckPrepared();
				// Returns the specialDate table, whose name also appears publicly as
				// Field_SpecialDate.
				return this.Dataset.Tables[Table_SpecialDate];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table AddressInstanceTable
		/// </summary>
		public System.Data.DataTable AddressInstanceTable
		{
			get
			{
				CheckPrepared();
				// Returns addressInstance, whose rows AddRow links to the profile.
				return this.Dataset.Tables[Table_AddressInstance];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table MarketingTable
		/// </summary>
		public System.Data.DataTable MarketingTable
		{
			get
			{
				CheckPrepared();
				return this.Dataset.Tables[Table_Marketing];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table TravelCategoryTable
		/// </summary>
		public System.Data.DataTable TravelCategoryTable
		{
			get
			{
				CheckPrepared();
				// Returns the table named travelCategory, held in the Table_ProfileTravelCategory
				// constant.
				return this.Dataset.Tables[Table_ProfileTravelCategory];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table AgentRateTable
		/// </summary>
		public System.Data.DataTable AgentRateTable
		{
			get
			{
				CheckPrepared();
				return this.Dataset.Tables[Table_AgentRate];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table PassengerTable
		/// </summary>
		public System.Data.DataTable PassengerTable
		{
			get
			{
				CheckPrepared();
				// Returns the passenger table, whose current row is PassengerRow, the parent
				// AddRow uses for passenger child tables.
				return this.Dataset.Tables[Table_Passenger];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table PassengerPrefVendorTable
		/// </summary>
		public System.Data.DataTable PassengerPrefVendorTable
		{
			get
			{
				CheckPrepared();
				// Unlike the other tables, passengerPrefVendor has no XxxRow property and no case
				// in AddRow.
				return this.Dataset.Tables[Table_PassengerPrefVendor];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table ProfileMarketingTable
		/// </summary>
		public System.Data.DataTable ProfileMarketingTable
		{
			get
			{
				CheckPrepared();
				return this.Dataset.Tables[Table_ProfileMarketing];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table MoreFieldTable
		/// </summary>
		public System.Data.DataTable MoreFieldTable
		{
			get
			{
				CheckPrepared();
				// Returns the table named profMoreField.
				return this.Dataset.Tables[Table_MoreField];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table ItinInvRemarksTable
		/// </summary>
		public System.Data.DataTable ItinInvRemarksTable
		{
			get
			{
				CheckPrepared();
				// Returns itinInvRemarks, the parent table for itinInvRemInstance rows.
				return this.Dataset.Tables[Table_ItinInvRemarks];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table ItinInvRemInstanceTable
		/// </summary>
		public System.Data.DataTable ItinInvRemInstanceTable
		{
			get
			{
				CheckPrepared();
				return this.Dataset.Tables[Table_ItinInvRemInstance];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table ProvLinkTable
		/// </summary>
		public System.Data.DataTable ProvLinkTable
		{
			get
			{
				CheckPrepared();
				// Returns the table named profProvLink.
				return this.Dataset.Tables[Table_ProfProvLink];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table VendorLiveConnect
		/// </summary>
		public System.Data.DataTable VendorLiveConnectTable
		{
			get
			{
				CheckPrepared();
				return this.Dataset.Tables[Table_VendorLiveConnect];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table ProfileCommTable
		/// </summary>
		public System.Data.DataTable ProfileCommTable
		{
			get
			{
				CheckPrepared();
				// Returns the table named comm; its passenger counterpart is passengerComm.
				return this.Dataset.Tables[Table_Profile_Comm];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table ProfileCardTable
		/// </summary>
		public System.Data.DataTable ProfileCardTable
		{
			get
			{
				CheckPrepared();
				// Returns the table named card; its passenger counterpart is passengerCard.
				return this.Dataset.Tables[Table_Profile_Card];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table ProfileAddressTable
		/// </summary>
		public System.Data.DataTable ProfileAddressTable
		{
			get
			{
				CheckPrepared();
				// Returns the table named address; its passenger counterpart is passengerAddr.
				return this.Dataset.Tables[Table_Profile_Address];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table ProfilePNREntryTable
		/// </summary>
		public System.Data.DataTable ProfilePNREntryTable
		{
			get
			{
				CheckPrepared();
				return this.Dataset.Tables[Table_Profile_PNREntry];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table PassengerCommTable
		/// </summary>
		public System.Data.DataTable PassengerCommTable
		{
			get
			{
				CheckPrepared();
				return this.Dataset.Tables[Table_Passenger_Comm];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table PassengerCardTable
		/// </summary>
		public System.Data.DataTable PassengerCardTable
		{
			get
			{
				CheckPrepared();
				return this.Dataset.Tables[Table_Passenger_Card];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table PassengerAddressTable
		/// </summary>
		public System.Data.DataTable PassengerAddressTable
		{
			get
			{
				CheckPrepared();
				// Returns passengerAddr, whose rows AddRow does not link to any parent.
				return this.Dataset.Tables[Table_Passenger_Address];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table PassengerPNREntryTable
		/// </summary>
		public System.Data.DataTable PassengerPNREntryTable
		{
			get
			{
				CheckPrepared();
				// Returns passengerPNREntry, whose rows AddRow links to PassengerRow.
				return this.Dataset.Tables[Table_Passenger_PNREntry];
			}
		}
		/// <summary>
		/// Retrives the Master Data Table AttachmentTable
		/// </summary>
		public System.Data.DataTable AttachmentTable
		{
			get
			{
				CheckPrepared();
				// Returns the attachment table, whose rows AddRow links to ProfileRow.
				return this.Dataset.Tables[Table_Attachment];
			}
		}
	
		/// <summary>
		/// Retrives the current row in the Master Data Table ProfileTable
		/// </summary>
		public System.Data.DataRow ProfileRow
		{
			get
			{
				CheckPrepared();
				// Lazy creation: the first read with no row assigned builds one, and later reads
				// return that same object until the setter replaces it.
				if(fProfileRow==null)
				{
					// DataTable.NewRow gives a detached row with the table's columns and their
					// defaults; it does not belong to the table's Rows until something adds it,
					// for example through AddRow.
					fProfileRow = this.ProfileTable.NewRow();
				}
				return fProfileRow;
			}
			set
			{
				CheckPrepared();
				// Stores whatever is assigned with no check on its table; assigning null makes the
				// next read build a fresh detached row, and a row from another table would still
				// be used as the profile parent in AddRow.
				fProfileRow = value;
			}
		}
		/// <summary>
		/// Retrives the current row in the Master Data Table PassengerTable
		/// </summary>
		public System.Data.DataRow PassengerRow
		{
			get
			{
				CheckPrepared();
				// PassengerRow is the parent AddRow uses for passengerComm, passengerCard and
				// passengerPNREntry rows, so it should hold the intended passenger before those
				// rows are added.
				if(fPassengerRow==null)
				{
					// If the DataSet has no passenger table, PassengerTable returns null and this
					// NewRow call throws NullReferenceException.
					fPassengerRow = this.PassengerTable.NewRow();
				}
				return fPassengerRow;
			}
			set
			{
				CheckPrepared();
				fPassengerRow = value;
			}
		}
		/// <summary>
		/// Retrives the current row in the Master Data Table VendorLiveConnectTable
		/// </summary>
		public System.Data.DataRow VendorLiveConnectRow
		{
			get
			{
				CheckPrepared();
				if(fVendorLiveConnectRow==null)
				{
					// Same lazy pattern as ProfileRow: a detached vendorLiveConnect row is created
					// once and kept until reassigned.
					fVendorLiveConnectRow = this.VendorLiveConnectTable.NewRow();
				}
				return fVendorLiveConnectRow;
			}
			set
			{
				CheckPrepared();
				fVendorLiveConnectRow = value;
			}
		}
		/// <summary>
		/// Retrives the current row in the Master Data Table ProvLinkTable
		/// </summary>
		public System.Data.DataRow ProvLinkRow
		{
			get
			{
				CheckPrepared();
				if(fProvLinkRow==null)
				{
					// A detached profProvLink row, created on first read and cached in
					// fProvLinkRow.
					fProvLinkRow = this.ProvLinkTable.NewRow();
				}
				return fProvLinkRow;
			}
			set
			{
				CheckPrepared();
				fProvLinkRow = value;
			}
		}
		/// <summary>
		/// Retrives the current row in the Master Data Table ItinInvRemInstanceTable
		/// </summary>
		public System.Data.DataRow ItinInvRemInstanceRow
		{
			get
			{
				CheckPrepared();
				if(fItinInvRemInstanceRow==null)
				{
					// AddRow never reads this row; it links itinInvRemInstance rows to
					// ItinInvRemarksRow instead.
					fItinInvRemInstanceRow = this.ItinInvRemInstanceTable.NewRow();
				}
				return fItinInvRemInstanceRow;
			}
			set
			{
				CheckPrepared();
				fItinInvRemInstanceRow = value;
			}
		}
		/// <summary>
		/// Retrives the current row in the Master Data Table ItinInvRemarksTable
		/// </summary>
		public System.Data.DataRow ItinInvRemarksRow
		{
			get
			{
				CheckPrepared();
				// ItinInvRemarksRow is the link parent for itinInvRemInstance rows in AddRow; if
				// it was never set, reading it there creates a new detached row that becomes the
				// parent.
				if(fItinInvRemarksRow==null)
				{
					fItinInvRemarksRow = this.ItinInvRemarksTable.NewRow();
				}
				return fItinInvRemarksRow;
			}
			set
			{
				CheckPrepared();
				fItinInvRemarksRow = value;
			}
		}
		/// <summary>
		/// Retrives the current row in the Master Data Table MoreFieldTable
		/// </summary>
		public System.Data.DataRow MoreFieldRow
		{
			get
			{
				CheckPrepared();
				if(fMoreFieldRow==null)
				{
					// A detached profMoreField row, created once and kept until the setter
					// replaces it.
					fMoreFieldRow = this.MoreFieldTable.NewRow();
				}
				return fMoreFieldRow;
			}
			set
			{
				CheckPrepared();
				fMoreFieldRow = value;
			}
		}
		/// <summary>
		/// Retrives the current row in the Master Data Table ProfileMarketingTable
		/// </summary>
		public System.Data.DataRow ProfileMarketingRow
		{
			get
			{
				CheckPrepared();
				if(fProfileMarketingRow==null)
				{
					// A detached profileMarketing row, cached in fProfileMarketingRow after the
					// first read.
					fProfileMarketingRow = this.ProfileMarketingTable.NewRow();
				}
				return fProfileMarketingRow;
			}
			set
			{
				CheckPrepared();
				fProfileMarketingRow = value;
			}
		}
		/// <summary>
		/// Retrieves the current row in the Master Data Table AgentRateTable
		/// </summary>
		public System.Data.DataRow AgentRateRow
		{
			get
			{
				CheckPrepared();
				if(fAgentRateRow==null)
				{
					// A detached agentRate row, cached after the first read.
					fAgentRateRow = this.AgentRateTable.NewRow();
				}
				return fAgentRateRow;
			}
			set
			{
				CheckPrepared();
				fAgentRateRow = value;
			}
		}
		/// <summary>
		/// Retrives the current row in the Master Data Table TravelCategoryTable
		/// </summary>
		public System.Data.DataRow TravelCategoryRow
		{
			get
			{
				CheckPrepared();
				if(fTravelCategoryRow==null)
				{
					// A detached row of the travelCategory table, cached after the first read.
					fTravelCategoryRow = this.TravelCategoryTable.NewRow();
				}
				return fTravelCategoryRow;
			}
			set
			{
				CheckPrepared();
				fTravelCategoryRow = value;
			}
		}
		/// <summary>
		/// Retrives the current row in the Master Data Table MarketingTable
		/// </summary>
		public System.Data.DataRow MarketingRow
		{
			get
			{
				CheckPrepared();
				if(fMarketingRow==null)
				{
					// A detached marketing row, cached after the first read.
					fMarketingRow = this.MarketingTable.NewRow();
				}
				return fMarketingRow;
			}
			set
			{
				CheckPrepared();
				fMarketingRow = value;
			}
		}
		/// <summary>
		/// Retrives the current row in the Master Data Table AddressInstanceTable
		/// </summary>
		public System.Data.DataRow AddressInstanceRow
		{
			get
			{
				CheckPrepared();
				if(fAddressInstanceRow==null)
				{
					// A detached addressInstance row, cached after the first read.
					fAddressInstanceRow = this.AddressInstanceTable.NewRow();
				}
				return fAddressInstanceRow;
			}
			set
			{
				CheckPrepared();
				fAddressInstanceRow = value;
			}
		}
		/// <summary>
		/// Retrives the current row in the Master Data Table SpecialDateTable
		/// </summary>
		public System.Data.DataRow SpecialDateRow
		{
			get
			{
				CheckPrepared();
				if(fSpecialDateRow==null)
				{
					// A detached specialDate row, cached after the first read.
					fSpecialDateRow = this.SpecialDateTable.NewRow();
				}
				return fSpecialDateRow;
			}
			set
			{
				CheckPrepared();
				fSpecialDateRow = value;
			}
		}
		/// <summary>
		/// Retrives the current row in the Master Data Table ClientAgentTable
		/// </summary>
		public System.Data.DataRow ClientAgentRow
		{
			get
			{
				CheckPrepared();
				if(fClientAgentRow==null)
				{
					// A detached row of the agent table, cached after the first read.
					fClientAgentRow = this.ClientAgentTable.NewRow();
				}
				return fClientAgentRow;
			}
			set
			{
				CheckPrepared();
				fClientAgentRow = value;
			}
		}
		/// <summary>
		/// Retrieves the current row in the Master Data Table ProfileCommTable
		/// </summary>
		public System.Data.DataRow ProfileCommRow
		{
			get
			{
				CheckPrepared();
				if(fProfileCommRow==null)
				{
					// A detached comm row, cached after the first read.
					fProfileCommRow = this.ProfileCommTable.NewRow();
				}
				return fProfileCommRow;
			}
			set
			{
				CheckPrepared();
				fProfileCommRow = value;
			}
		}
		/// <summary>
		/// Retrieves the current row in the Master Data Table ProfileCardTable
		/// </summary>
		public System.Data.DataRow ProfileCardRow
		{
			get
			{
				CheckPrepared();
				if(fProfileCardRow==null)
				{
					// A detached card row, cached after the first read.
					fProfileCardRow = this.ProfileCardTable.NewRow();
				}
				return fProfileCardRow;
			}
			set
			{
				CheckPrepared();
				fProfileCardRow = value;
			}
		}
		/// <summary>
		/// Retrieves the current row in the Master Data Table ProfileAddressTable
		/// </summary>
		public System.Data.DataRow ProfileAddressRow
		{
			get
			{
				CheckPrepared();
				if(fProfileAddressRow==null)
				{
					// A detached address row, cached after the first read.
					fProfileAddressRow = this.ProfileAddressTable.NewRow();
				}
				return fProfileAddressRow;
			}
			set
			{
				CheckPrepared();
				fProfileAddressRow = value;
			}
		}
		/// <summary>
		/// Retrieves the current row in the Master Data Table ProfilePNREntryTable
		/// </summary>
		public System.Data.DataRow ProfilePNREntryRow
		{
			get
			{
				CheckPrepared();
				if(fProfilePNREntryRow==null)
				{
					// A detached profilePNREntry row, cached after the first read.
					fProfilePNREntryRow = this.ProfilePNREntryTable.NewRow();
				}
				return fProfilePNREntryRow;
			}
			set
			{
				CheckPrepared();
				fProfilePNREntryRow = value;
			}
		}
		/// <summary>
		/// Retrieves the current row in the Master Data Table PassengerCommTable
		/// </summary>
		public System.Data.DataRow PassengerCommRow
		{
			get
			{
				CheckPrepared();
				if(fPassengerCommRow==null)
				{
					// A detached passengerComm row; it is separate from PassengerRow, which is the
					// parent AddRow links passengerComm rows to.
					fPassengerCommRow = this.PassengerCommTable.NewRow();
				}
				return fPassengerCommRow;
			}
			set
			{
				CheckPrepared();
				fPassengerCommRow = value;
			}
		}
		/// <summary>
		/// Retrieves the current row in the Master Data Table PassengerCardTable
		/// </summary>
		public System.Data.DataRow PassengerCardRow
		{
			get
			{
				CheckPrepared();
				if(fPassengerCardRow==null)
				{
					// A detached passengerCard row, cached after the first read.
					fPassengerCardRow = this.PassengerCardTable.NewRow();
				}
				return fPassengerCardRow;
			}
			set
			{
				CheckPrepared();
				fPassengerCardRow = value;
			}
		}
		/// <summary>
		/// Retrieves the current row in the Master Data Table PassengerAddressTable
		/// </summary>
		public System.Data.DataRow PassengerAddressRow
		{
			get
			{
				CheckPrepared();
				if(fPassengerAddressRow==null)
				{
					// A detached passengerAddr row, cached after the first read.
					fPassengerAddressRow = this.PassengerAddressTable.NewRow();
				}
				return fPassengerAddressRow;
			}
			set
			{
				CheckPrepared();
				fPassengerAddressRow = value;
			}
		}
		/// <summary>
		/// Retrieves the current row in the Master Data Table PassengerPNREntryTable
		/// </summary>
		public System.Data.DataRow PassengerPNREntryRow
		{
			get
			{
				CheckPrepared();
				if(fPassengerPNREntryRow==null)
				{
					// A detached passengerPNREntry row, cached after the first read.
					fPassengerPNREntryRow = this.PassengerPNREntryTable.NewRow();
				}
				return fPassengerPNREntryRow;
			}
			set
			{
				CheckPrepared();
				fPassengerPNREntryRow = value;
			}
		}
		/// <summary>
		/// Retrieves the current row in the Master Data Table AttachmentTable
		/// </summary>
		public System.Data.DataRow AttachmentRow
		{
			get
			{
				CheckPrepared();
				if(fAttachmentRow==null)
				{
					// A detached attachment row, cached after the first read.
					fAttachmentRow = this.AttachmentTable.NewRow();
				}
				return fAttachmentRow;
			}
			set
			{
				CheckPrepared();
				fAttachmentRow = value;
			}
		}
		
		/// <summary>
		/// Links a new child row to its parent according to the table it belongs to, then returns
		/// whatever base.AddRow returns; for example, a row of the comm table takes the
		/// Table_Profile_Comm branch, calls LinkTableRows(row, "profile_LinkNo", ProfileRow,
		/// "profileNo"), then goes to the base class.
		/// </summary>
		public override System.Data.DataRow AddRow(System.Data.DataRow row) 
		{
			// Branching uses the table name alone, so a row from another DataSet whose table has a
			// matching name takes the same branch; a null row throws here before any linking.
			switch(row.Table.TableName)
			{
				case Table_ClientAgent:
					// Client-agent rows link to the profile through client_LinkNo, not
					// profile_LinkNo.
					LinkTableRows(row, Field_ClientAgent_Client_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_Passenger:
					// Passenger rows are themselves children of the profile; their own children
					// link to PassengerRow in the passenger branches further down.
					LinkTableRows(row, Field_ProfilePassenger_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_VendorLiveConnect:
					LinkTableRows(row, Field_VendorLiveConnect_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_ProfProvLink:
					LinkTableRows(row, Field_ProfProvLink_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_ItinInvRemarks:
					LinkTableRows(row, Field_ItinInvRemarks_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_MoreField:
					LinkTableRows(row, Field_ProfMoreField_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_ProfileMarketing:
					LinkTableRows(row, Field_ProfileMarketing_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_AgentRate:
					LinkTableRows(row, Field_AgentRate_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_ProfileTravelCategory:
					LinkTableRows(row, Field_ProfileTravelCategory_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_Marketing:
					LinkTableRows(row, Field_Marketing_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				// If ProfileRow was never assigned, reading it in any of these branches creates a
				// new detached profile row, and that row becomes the parent.
				case Table_AddressInstance:
					LinkTableRows(row, Field_AddressInstance_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_SpecialDate:
					LinkTableRows(row, Field_SpecialDate_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_Profile_Comm:
					LinkTableRows(row, Field_Comm_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_Profile_Card:
					LinkTableRows(row, Field_Card_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_Profile_Address:
					LinkTableRows(row, Field_Address_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_Profile_PNREntry:
					LinkTableRows(row, Field_PNREntry_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_Passenger_PNREntry:
					// Passenger PNR entries link to the current PassengerRow through passengerNo,
					// not to the profile.
					LinkTableRows(row, Field_PNREntry_Passenger_LinkNo, this.PassengerRow, Field_Passenger_PassengerNo);
					break;
				case Table_Attachment:
					LinkTableRows(row, Field_Attachment_Profile_LinkNo, this.ProfileRow, Field_Profile_ProfileNo);
					break;
				case Table_ItinInvRemInstance:
					// The only branch whose parent is neither the profile nor a passenger: the row
					// links to the current ItinInvRemarksRow through itinInvRemarksNo.
					LinkTableRows(row, Field_ItinInvRemInstance_ITININVREMARKS_LINKNO, this.ItinInvRemarksRow, Field_ItinInvRemarks_ItinInvRemarksNo);
					break;
				case Table_Passenger_Comm:
					// The column name comes from the Field_Comm_ set, so passengerComm must have a
					// passenger_LinkNo column as comm does.
					LinkTableRows(row, Field_Comm_Passenger_LinkNo, this.PassengerRow, Field_Passenger_PassengerNo);
					break;
				case Table_Passenger_Card:
					// Uses the Field_Card_ column name against a passengerCard row and the current
					// PassengerRow as parent.
					LinkTableRows(row, Field_Card_Passenger_LinkNo, this.PassengerRow, Field_Passenger_PassengerNo);
					break;
			}
			// Reached by every row, including passengerAddr and passengerPrefVendor rows and any
			// table not listed, which arrive unchanged by this override.
			return base.AddRow (row);
		}
	}
}
