using System.Data;
using Newtonsoft.Json.Linq;

namespace Pelririo.Trams.AppServer.Client
{
    /// <summary>
    /// Class that matches an Activity
    /// </summary>
    public class Activity : BaseUpdateDataset
    {
        #region Constants

        private const string Literal_Activity = "activity";
        /// <summary>
        /// This name must match the table built from the server's activity metadata, or
        /// ActivityTable returns null.
        /// </summary>
        private const string Table_Activity = "activity";
        #region Field names
        /// <summary>
        /// Trams Field "activityNo".
        /// </summary>
        public const string Field_ActivityNo = "activityNo";
        /// <summary>
        /// Trams Field "actType_LinkNo".
        /// </summary>
        public const string Field_ActType_LinkNo = "actType_LinkNo";
        /// <summary>
        /// Trams Field "createDate".
        /// </summary>
        public const string Field_CreateDate = "createDate";
        /// <summary>
        /// Trams Field "profile_LinkNo".
        /// </summary>
        public const string Field_Profile_LinkNo = "profile_LinkNo";
        /// <summary>
        /// Trams Field "resCard_LinkNo".
        /// </summary>
        public const string Field_ResCard_LinkNo = "resCard_LinkNo";
        /// <summary>
        /// Trams Field "invoice_LinkNo".
        /// </summary>
        public const string Field_Invoice_LinkNo = "invoice_LinkNo";
        /// <summary>
        /// Trams Field "userName".
        /// </summary>
        public const string Field_UserName = "userName";
        /// <summary>
        /// Trams Field "status".
        /// </summary>
        public const string Field_Status = "status";
        /// <summary>
        /// Trams Field "subject".
        /// </summary>
        public const string Field_Subject = "subject";
        /// <summary>
        /// Trams Field "priority".
        /// </summary>
        public const string Field_Priority = "priority";
        /// <summary>
        /// Trams Field "private".
        /// </summary>
        public const string Field_Private = "private";
        /// <summary>
        /// Trams Field "subCategory".
        /// </summary>
        public const string Field_SubCategory = "subCategory";
        /// <summary>
        /// Trams Field "duration".
        /// </summary>
        public const string Field_Duration = "duration";
        /// <summary>
        /// Trams Field "isToDo".
        /// </summary>
        public const string Field_IsToDo = "isToDo";
        /// <summary>
        /// Trams Field "remarks".
        /// </summary>
        public const string Field_Remarks = "remarks";
        /// <summary>
        /// Trams Field "mailerID".
        /// </summary>
        public const string Field_MailerID = "mailerID";
        /// <summary>
        /// Trams Field "createUser".
        /// </summary>
        public const string Field_CreateUser = "createUser";
        /// <summary>
        /// Trams Field "linkDetails".
        /// </summary>
        public const string Field_LinkDetails = "linkDetails";
        /// <summary>
        /// Trams Field "iCalUID".
        /// </summary>
        public const string Field_ICalUID = "iCalUID";
        /// <summary>
        /// Trams Field "actDateTimeNo".
        /// </summary>
        public const string Field_ActDateTimeNo = "actDateTimeNo";
        /// <summary>
        /// Trams Field "actDateTime".
        /// </summary>
        public const string Field_ActDateTime = "actDateTime";
        /// <summary>
        /// Trams Field "completeAgent".
        /// </summary>
        public const string Field_CompleteAgent = "completeAgent";
        /// <summary>
        /// Trams Field "completionDate".
        /// </summary>
        public const string Field_CompletionDate = "completionDate";
        /// <summary>
        /// Trams Field "alarmDateTime".
        /// </summary>
        public const string Field_AlarmDateTime = "alarmDateTime";
        /// <summary>
        /// Trams Field "alarmMinOffset".
        /// </summary>
        public const string Field_AlarmMinOffset = "alarmMinOffset";
        #endregion Field names
        #endregion Constants

        #region Fields
        private DataRow fActivityRow;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Pelririo.Trams.AppServer.Client.Activity"/> class.
        /// </summary>
        /// <param name="session">Session.</param>
        public Activity(Session session) : base(session)
        {
        }
        #endregion

        #region Overriden Properties
        /// <summary>
        /// Gets the activity class name.
        /// </summary>
        protected override string ClassName { get => Literal_Activity; }
        #endregion Overriden Properties

        #region Properties
        /// <summary>
        /// Gets the activity table.
        /// </summary>
        public DataTable ActivityTable
        {
            get
            {
                CheckPrepared();
                return Dataset.Tables[Table_Activity];
            }
        }

        /// <summary>
        /// Gets the current activity row.
        /// </summary>
        public DataRow ActivityRow
        {
            get
            {
                CheckPrepared();
                // The created row is only built, not added to the table, so it is absent from the
                // changes until a caller adds it.
                if(fActivityRow==null)
                {
                    fActivityRow = ActivityTable.NewRow();
                }
                return fActivityRow;
            }
            set
            {
                CheckPrepared();
                fActivityRow = value;
            }
        }
        #endregion Properties
    }
}
