using Newtonsoft.Json.Linq;

namespace Pelririo.Trams.AppServer.Client
{
    /// <summary>
    /// Searches activities
    /// </summary>
    public class ActivitySearch : BaseSearchDataset
    {
        #region Constants
        private const string Literal_ActivityQuery = "activityQuery";

        /// <summary>
        /// Literal name for exclusion table
        /// </summary>
        public const string Literal_ActivityQueryExclude = "activityQueryExclude";


        #region Parameter Names
        // parametro query
        /// <summary>
        /// Trams query parameter "activityNo".
        /// </summary>
        public const string Param_ActivityNo = "activityNo";
        /// <summary>
        /// Trams query parameter "activityType".
        /// </summary>
        public const string Param_ActivityType = "activityType";              //{ can be an array of values}
        /// <summary>
        /// Trams query parameter "activityDateFrom".
        /// </summary>
        public const string Param_ActivityDateFrom = "activityDateFrom";
        /// <summary>
        /// Trams query parameter "activityDateTo".
        /// </summary>
        public const string Param_ActivityDateTo = "activityDateTo";
        /// <summary>
        /// Trams query parameter "createDateFrom".
        /// </summary>
        public const string Param_CreateDateFrom = "createDateFrom";
        /// <summary>
        /// Trams query parameter "createDateTo".
        /// </summary>
        public const string Param_CreateDateTo = "createDateTo";
        /// <summary>
        /// Trams query parameter "priority".
        /// </summary>
        public const string Param_Priority = "priority";                    //{"None", "Normal","High","Low"}
        /// <summary>
        /// Trams query parameter "completed".
        /// </summary>
        public const string Param_Completed = "completed";
        /// <summary>
        /// Trams query parameter "reminderType".
        /// </summary>
        public const string Param_ReminderType = "reminderType";              //{"AlarmDateTimeEqualsTo"}
        /// <summary>
        /// Trams query parameter "subjectCombo".
        /// </summary>
        public const string Param_SubjectCombo = "subjectCombo";               //{"ExactMatch", "BeginsWith", "Contains"}
        /// <summary>
        /// Trams query parameter "subject".
        /// </summary>
        public const string Param_Subject = "subject";
        /// <summary>
        /// Trams query parameter "profileNo".
        /// </summary>
        public const string Param_ProfileNo = "profileNo";
        /// <summary>
        /// Trams query parameter "resCardNo".
        /// </summary>
        public const string Param_ResCardNo = "resCardNo";
        /// <summary>
        /// Trams query parameter "isToDo".
        /// </summary>
        public const string Param_IsToDo = "isToDo";
        /// <summary>
        /// Trams query parameter "isPrivate".
        /// </summary>
        public const string Param_IsPrivate = "isPrivate";
        /// <summary>
        /// Trams query parameter "UTCOffset".
        /// </summary>
        public const string Param_UTCOffset = "UTCOffset";
        /// <summary>
        /// Trams query parameter "createdBy".
        /// </summary>
        public const string Param_CreatedBy = "createdBy";
        /// <summary>
        /// Trams query parameter "assignedTo".
        /// </summary>
        public const string Param_AssignedTo = "assignedTo";
        /// <summary>
        /// Trams query parameter "alarmUTC".
        /// </summary>
        public const string Param_AlarmUTC = "alarmUTC";
        /// <summary>
        /// Trams query parameter "alarmUTC_ExtraOffsetHrs".
        /// </summary>
        public const string Param_AlarmUTC_ExtraOffsetHrs = "alarmUTC_ExtraOffsetHrs";
        /// <summary>
        /// Trams query parameter "invoiceNo".
        /// </summary>
        public const string Param_InvoiceNo = "invoiceNo";
        /// <summary>
        /// Trams query parameter "invoiceNoMin".
        /// </summary>
        public const string Param_InvoiceNoMin = "invoiceNoMin";
        /// <summary>
        /// Trams query parameter "invoiceNoMax".
        /// </summary>
        public const string Param_InvoiceNoMax = "invoiceNoMax";
        /// <summary>
        /// Trams query parameter "hasLinkedInvoices".
        /// </summary>
        public const string Param_HasLinkedInvoices = "hasLinkedInvoices";
        /// <summary>
        /// Trams query parameter "hasLinkedResCards".
        /// </summary>
        public const string Param_HasLinkedResCards = "hasLinkedResCards";
        /// <summary>
        /// Trams query parameter "profileIsActive".
        /// </summary>
        public const string Param_ProfileIsActive = "profileIsActive";
        /// <summary>
        /// Trams query parameter "activityTimestampFrom".
        /// </summary>
        public const string Param_ActivityTimestampFrom = "activityTimestampFrom";
        /// <summary>
        /// Trams query parameter "activityTimestampTo".
        /// </summary>
        public const string Param_ActivityTimestampTo = "activityTimestampTo";
        #endregion Parameter Names

        #region Linked Table Name prefixes
        /// <summary>
        /// Columns from linked invoices and res cards carry these prefixes, which keeps them apart
        /// from activity columns with the same base name.
        /// </summary>
        private const string Prefix_Invoice = "inv_";
        private const string Prefix_ResCard = "rc_";
        #endregion
        
        #region Column Names
        /// <summary>
        /// Trams column "activityNo".
        /// </summary>
        public const string Col_ActivityNo = "activityNo";
        /// <summary>
        /// Trams column "actType_LinkNo".
        /// </summary>
        public const string Col_ActType_LinkNo = "actType_LinkNo";
        /// <summary>
        /// Trams column "createDate".
        /// </summary>
        public const string Col_CreateDate = "createDate";
        /// <summary>
        /// Trams column "userName".
        /// </summary>
        public const string Col_UserName = "userName";
        /// <summary>
        /// Trams column "subject".
        /// </summary>
        public const string Col_Subject = "subject";
        /// <summary>
        /// Trams column "priority".
        /// </summary>
        public const string Col_Priority = "priority";
        /// <summary>
        /// Trams column "private".
        /// </summary>
        public const string Col_Private = "private";
        /// <summary>
        /// Trams column "subCategory".
        /// </summary>
        public const string Col_SubCategory = "subCategory";
        /// <summary>
        /// Trams column "duration".
        /// </summary>
        public const string Col_Duration = "duration";
        /// <summary>
        /// Trams column "isToDo".
        /// </summary>
        public const string Col_IsToDo = "isToDo";
        /// <summary>
        /// Trams column "remarks".
        /// </summary>
        public const string Col_Remarks = "remarks";
        /// <summary>
        /// Trams column "mailerID".
        /// </summary>
        public const string Col_MailerID = "mailerID";
        /// <summary>
        /// Trams column "createUser".
        /// </summary>
        public const string Col_CreateUser = "createUser";
        /// <summary>
        /// Trams column "linkDetails".
        /// </summary>
        public const string Col_LinkDetails = "linkDetails";
        /// <summary>
        /// Trams column "iCalUID".
        /// </summary>
        public const string Col_ICalUID = "iCalUID";
        /// <summary>
        /// Trams column "profileNo".
        /// </summary>
        public const string Col_ProfileNo = "profileNo";
        /// <summary>
        /// Trams column "actDateTime".
        /// </summary>
        public const string Col_ActDateTime = "actDateTime";
        /// <summary>
        /// Trams column "actDateTimeLocal".
        /// </summary>
        public const string Col_ActDateTimeLocal = "actDateTimeLocal";
        /// <summary>
        /// Trams column "alarmDateTimeLocal".
        /// </summary>
        public const string Col_AlarmDateTimeLocal = "alarmDateTimeLocal";
        /// <summary>
        /// Trams column "completionDate".
        /// </summary>
        public const string Col_CompletionDate = "completionDate";
        /// <summary>
        /// Trams column "completeAgent".
        /// </summary>
        public const string Col_CompleteAgent = "completeAgent";
        /// <summary>
        /// Trams column "alarmDateTime".
        /// </summary>
        public const string Col_AlarmDateTime = "alarmDateTime";
        /// <summary>
        /// Trams column "alarmMinOffset".
        /// </summary>
        public const string Col_AlarmMinOffset = "alarmMinOffset";

        /// <summary>
        /// Trams select column "profileName".
        /// </summary>
        public const string Col_Activity_ProfileName = "profileName";
        /// <summary>
        /// Trams select column "profileType_LinkCode".
        /// </summary>
        public const string Col_Activity_ProfileType_LinkCode = "profileType_LinkCode";

        /// <summary>
        /// Trams select column "invoiceNumber".
        /// </summary>
        public const string Col_Activity_InvoiceNumber = "invoiceNumber";
        /// <summary>
        /// Trams select column "name".
        /// </summary>
        public const string Col_Activity_InvoiceName = "name";
        /// <summary>
        /// Trams select column "inv_invoiceNo".
        /// </summary>
        public const string Col_Activity_InvoiceNo = Prefix_Invoice + "invoiceNo"; // table "inv" = invoices linked to the activity 

        /// <summary>
        /// Trams select column "rc_resCardNo".
        /// </summary>
        public const string Col_Activity_ResCardNo = Prefix_ResCard + "resCardNo"; // table "rc" = resCards linked to the activity 
        /// <summary>
        /// Trams select column "rc_tripName".
        /// </summary>
        public const string Col_Activity_ResCardTripName = Prefix_ResCard + "tripName"; // table "rc" = resCards linked to the activity 
        #endregion

        #endregion  Constants

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Pelririo.Trams.AppServer.Client.ActivitySearch"/> class.
        /// </summary>
        /// <param name="session">Session.</param>
        public ActivitySearch(Session session) : base(session)
        {
        }
        #endregion

        #region Overriden Properties
        /// <summary>
        /// Gets the activity query table name.
        /// </summary>
        protected override string ClassName { get => Literal_ActivityQuery; }
        #endregion Overriden Properties
    }
}
