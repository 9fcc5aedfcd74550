using System;
using System.Data;

namespace Pelririo.Trams.AppServer.Client
{
    /// <summary>
    /// Update wrapper for a user account. It holds a current row for each table, and AddRow ties
    /// every added child row to the account's row.
    /// </summary>
    public class UserProfile : BaseUpdateDataset
    {
        #region STATIC MEMBERS

        /// <summary>
        /// This text serves both as the server class name and, in UserProfileTable, as the name of
        /// the account table.
        /// </summary>
        private const String Literal_UserProfile = "userProfile";

        #region DATABASE DETAILS

        private const String Table_UserProfile = "userProfile";
        /// <summary>
        /// The account key. Child tables point at it through their own link column when rows are
        /// added.
        /// </summary>
        public const String Field_UserProfile_UserProfileNo = "userProfileNo";
        public const String Field_UserProfile_LoginName = "loginName";
        public const String Field_UserProfile_LoginPassword = "loginpassword";
        public const String Field_UserProfile_UserName = "userName";
        public const String Field_UserProfile_Authorization = "authorization";
        public const String Field_UserProfile_LockedDate = "lockedDate";
        public const String Field_UserProfile_PswdLastMod = "pswdLastMod";
        public const String Field_UserProfile_TBOEnabled = "TBOEnabled";
        public const String Field_UserProfile_CBPEnabled = "CBPEnabled";
        public const String Field_UserProfile_CBOEnabled = "CBOEnabled";
        public const String Field_UserProfile_CBPGroupSecurity_LinkNo = "CBPGroupSecurity_LinkNo";
        public const String Field_UserProfile_SMTPAccountLogin = "SMTPAccountLogin";
        public const String Field_UserProfile_SMTPAccountPassword = "SMTPAccountPassword";
        public const String Field_UserProfile_SMTP_Username_Encrypt = "SMTP_Username_Encrypt";
        public const String Field_UserProfile_SMTP_Password_Encrypt = "SMTP_Password_Encrypt";
        /// <summary>
        /// The account-level column named "userProfile_LinkNo" has the same text as the PNR
        /// settings link column below.
        /// </summary>
        public const String Field_UserProfile_LinkNo = "userProfile_LinkNo";
        /// <summary>
        /// Security item, security agent and live-connect child rows store their link to the
        /// account in this column.
        /// </summary>
        public const String Field_UserProfile_ProfileLinkNo = "profile_LinkNo";
        public const String Field_UserProfile_Name = "name";
        public const String Field_UserProfile_CBPDefAgentProfile_LinkNo = "CBPDefAgentProfile_LinkNo";
        public const String Field_UserProfile_CurrentPasswordHash = "currentPasswordHash";

        private const String Table_UserSecurityItem = "userSecurityItem";
        public const String Field_UserSecurityItem_FieldNo1 = "fieldNo1";
        public const String Field_UserSecurityItem_FieldNo2 = "fieldNo2";
        public const String Field_UserSecurityItem_FieldIntValue = "fieldIntValue";

        /// <summary>
        /// Group security rows have no case in AddRow, so they are added without any link to the
        /// account.
        /// </summary>
        private const String Table_GroupSecurityItem = "groupSecurityItem";
        public const String Field_GroupSecurityItem_GroupSecurity_LinkNo = "groupSecurity_LinkNo";
        
        /// <summary>
        /// This table has no field constants here. Only AddRow uses its name.
        /// </summary>
        private const String Table_UserSecurityAgents = "userSecurityAgents";

        private const String Table_PNRUserSettings = "PNRUserSettings";
        public const String Field_PNRUserSettings_PNRUserSettingsNo = "PNRUserSettingsNo";
        /// <summary>
        /// PNR settings rows link to the account through this column, not profile_LinkNo.
        /// </summary>
        public const String Field_PNRUserSettings_UserProfile_LinkNo = "userProfile_LinkNo";
        public const String Field_PNRUserSettings_CRS_LinkNo = "CRS_LinkNo";
        public const String Field_PNRUserSettings_LoginName = "loginName";
        public const String Field_PNRUserSettings_CRSPassword = "CRSPassword";

        private const String Table_UserLiveConnect = "userLiveConnect";
        public const String Field_UserLiveConnect_UserLiveConnectNo = "userLiveConnectNo";
        public const String Field_UserLiveConnect_Username = "username";
        public const String Field_UserLiveConnect_Username_Encrypt = "username_Encrypt";
        public const String Field_UserLiveConnect_LCPassword = "LCPassword";
        public const String Field_UserLiveConnect_Password_Encrypt = "password_Encrypt";
        public const String Field_UserLiveConnect_AccountNumber = "accountNumber";
        public const String Field_UserLiveConnect_AccountNumber_Encrypt = "accountNumber_Encrypt";
        public const String Field_UserLiveConnect_LiveConnect_LinkNo = "liveConnect_LinkNo";
        public const String Field_UserLiveConnect_Misc = "misc";

        #endregion

        #region ACTION PARAMETERS
        public const String Param_UserProfileNo = "userProfileNo";
        public const String Param_LoginName = "loginName";
        /// <summary>
        /// Parameter keys the server reads when loading an account, either by number or by login
        /// name.
        /// </summary>
        public const String Param_NoPermissions = "noPermissions";
        #endregion

        #endregion

        #region FIELDS

        /// <summary>
        /// The current row of each table. A null field makes the matching getter create a new row
        /// on demand.
        /// </summary>
        private DataRow fUserProfileRow;
        private DataRow fUserSecurityItemRow;
        private DataRow fGroupSecurityItemRow;
        private DataRow fUserSecurityAgentsRow;
        private DataRow fPNRUserSettingsRow;
        private DataRow fUserLiveConnectRow;

        #endregion

        #region CONSTRUCTOR

        public UserProfile(Session session) : base(session)
        {
        }
        #endregion

        #region PROPERTIES

        // Returns the name of the class being wrapped.

        protected override String ClassName
        {

            // Identifies this wrapper to the server as the account class.
            get { return Literal_UserProfile; }

        }

        // Return the underlying Data Table

        public DataTable UserProfileTable
        {

            get
            {

                // Every table accessor checks first that the dataset has been prepared, so the
                // table lookup never runs against a dataset that is not ready.
                CheckPrepared();
                return Dataset.Tables[Table_UserProfile];

            }

        }

        public DataTable UserSecurityItemTable
        {

            get
            {

                CheckPrepared();
                return Dataset.Tables[Table_UserSecurityItem];

            }

        }

        public DataTable GroupSecurityItemTable
        {

            get
            {

                CheckPrepared();
                return Dataset.Tables[Table_GroupSecurityItem];

            }

        }

        public DataTable UserSecurityAgentsTable
        {

            get
            {

                CheckPrepared();
                return Dataset.Tables[Table_UserSecurityAgents];

            }

        }

        public DataTable PNRUserSettingsTable
        {

            get
            {

                CheckPrepared();
                return Dataset.Tables[Table_PNRUserSettings];

            }

        }

        public DataTable UserLiveConnectTable
        {

            get
            {

                CheckPrepared();
                return Dataset.Tables[Table_UserLiveConnect];

            }

        }

        // Allow direct access to the current Data Row of each table

        public DataRow UserProfileRow
        {

            get
            {

                // Make sure the dataset is properly prepared

                CheckPrepared();

                // DataTable.NewRow gives a detached row that has the table's schema but does not
                // belong to the table yet. It is cached, so repeated gets return the same row
                // until a new one is set.
                if (fUserProfileRow == null)
                {
                    // No current row, so create one
                    
                    fUserProfileRow = UserProfileTable.NewRow();
                }

                // Return the current row            
                
                return fUserProfileRow;

            }

            set
            {

                // Make sure the dataset is properly prepared

                CheckPrepared();

                // Set the current row
                
                fUserProfileRow = value;

            }
        }

        public DataRow UserSecurityItemRow
        {

            get
            {

                // Make sure the dataset is properly prepared

                CheckPrepared();

                // Same lazy creation as UserProfileRow. The new row is cached and stays detached
                // until it is added.
                if (fUserSecurityItemRow == null)
                {
                    // No current row, so create one

                    fUserSecurityItemRow = UserSecurityItemTable.NewRow();
                }

                // Return the current row            

                return fUserSecurityItemRow;

            }

            set
            {

                // Make sure the dataset is properly prepared

                CheckPrepared();

                // Set the current row

                fUserSecurityItemRow = value;

            }
        }

        public DataRow GroupSecurityRow
        {

            get
            {

                // Make sure the dataset is properly prepared

                CheckPrepared();

                // This property is named GroupSecurityRow, not GroupSecurityItemRow. It works the
                // same way on the group security item table.
                if (fGroupSecurityItemRow == null)
                {
                    // No current row, so create one

                    fGroupSecurityItemRow = GroupSecurityItemTable.NewRow();
                }

                // Return the current row            

                return fGroupSecurityItemRow;

            }

            set
            {

                // Make sure the dataset is properly prepared

                CheckPrepared();

                // Set the current row

                fGroupSecurityItemRow = value;

            }
        }

        public DataRow UserSecurityAgentsRow
        {

            get
            {

                // Make sure the dataset is properly prepared

                CheckPrepared();

                // Creates and caches a detached row when none is current.
                if (fUserSecurityAgentsRow == null)
                {
                    // No current row, so create one

                    fUserSecurityAgentsRow = UserSecurityAgentsTable.NewRow();
                }

                // Return the current row            

                return fUserSecurityAgentsRow;

            }

            set
            {

                // Make sure the dataset is properly prepared

                CheckPrepared();

                // Set the current row

                fUserSecurityAgentsRow = value;

            }
        }

        public DataRow PNRUserSettingsRow
        {

            get
            {

                // Make sure the dataset is properly prepared

                CheckPrepared();

                // Creates and caches a detached row when none is current.
                if (fPNRUserSettingsRow == null)
                {
                    // No current row, so create one

                    fPNRUserSettingsRow = PNRUserSettingsTable.NewRow();
                }

                // Return the current row            

                return fPNRUserSettingsRow;

            }

            set
            {

                // Make sure the dataset is properly prepared

                CheckPrepared();

                // Set the current row

                fPNRUserSettingsRow = value;

            }
        }

        public DataRow UserLiveConnectRow
        {

            get
            {

                // Make sure the dataset is properly prepared

                CheckPrepared();

                // Creates and caches a detached row when none is current.
                if (fUserLiveConnectRow == null)
                {
                    // No current row, so create one

                    fUserLiveConnectRow = UserLiveConnectTable.NewRow();
                }

                // Return the current row            

                return fUserLiveConnectRow;

            }

            set
            {

                // Make sure the dataset is properly prepared

                CheckPrepared();

                // Set the current row

                fUserLiveConnectRow = value;

            }
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Override the AddRow method to assemble relations between the required tables
        /// </summary>
        /// <param name="row">The row that is about to be added</param>
        /// <returns></returns>
        public override DataRow AddRow(DataRow row)
        {
            // Child rows are routed by the name of the table they belong to. The row must already
            // carry its table, which is the case for rows made with NewRow.
            switch (row.Table.TableName)
            {
                case Table_UserSecurityItem:

                    // The child row is passed first with its link column, then the parent account
                    // row with its key column. Reading UserProfileRow creates an empty account row
                    // if none is current, so the account row should be set or filled before any
                    // children are added.
                    LinkTableRows(row, Field_UserProfile_ProfileLinkNo, UserProfileRow, Field_UserProfile_UserProfileNo);
                    break;
                case Table_UserSecurityAgents:

                    // Links security agent rows to the account through profile_LinkNo, the same
                    // way as security items.
                    LinkTableRows(row, Field_UserProfile_ProfileLinkNo, UserProfileRow, Field_UserProfile_UserProfileNo);
                    break;                
                case Table_PNRUserSettings:

                    // The only child whose link column is userProfile_LinkNo instead of
                    // profile_LinkNo.
                    LinkTableRows(row, Field_PNRUserSettings_UserProfile_LinkNo, UserProfileRow, Field_UserProfile_UserProfileNo);
                    break;                
                case Table_UserLiveConnect:

                    // Links live-connect rows to the account through profile_LinkNo.
                    LinkTableRows(row, Field_UserProfile_ProfileLinkNo, UserProfileRow, Field_UserProfile_UserProfileNo);
                    // Rows of the account table itself, the group security table, and any other
                    // table fall through without being linked.
                    break;

            }

            // Now call the base add row

            return base.AddRow(row);
        }

        #endregion

    }

}
