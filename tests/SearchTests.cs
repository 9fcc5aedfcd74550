/*
 * Each test saves its own records through Session, filling fields between Prepare and AddRow, then
 * calling Save and keeping the key it returns. It then runs the matching search, and FindOne fails
 * unless exactly one row comes back, so a search param the server ignored would let a decoy
 * through. The order of the columns kept by includeCols is part of what is checked. The last two
 * tests cover a refused unknown param and the next invoice number per type and branch.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace AppServer.Client.Tests
{
    /// <summary>
    /// Each search runs over four saved records, each of which fails just one of its params: a
    /// field, a From/To range and a Combo code; includeCols keeps the columns asked for.
    /// </summary>
    public class SearchTests : StandInTests
    {
        /// <summary>
        /// Assert.Single both checks the count and hands back the row; zero rows or two fail the
        /// test.
        /// </summary>
        private static async Task<DataRow> FindOne(BaseSearchDataset search, JObject queryParams)
        {
            await search.Search(queryParams);
            return Assert.Single(search.ResultTable.Rows.Cast<DataRow>());
        }

        /// <summary>
        /// Column names in table order, for comparing with the includeCols list.
        /// </summary>
        private static string[] Columns(DataRow row) =>
            row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();

        private async Task<long> SaveActivity(string subject, string priority, int month)
        {
            var activity = new Activity(Session);
            await activity.Prepare();
            activity.ActivityRow[Activity.Field_Subject] = subject;
            activity.ActivityRow[Activity.Field_Priority] = priority;
            activity.ActivityRow[Activity.Field_ActDateTime] = new DateTime(2026, month, 10);
            activity.AddRow(activity.ActivityRow);
            return await activity.Save();
        }

        [Fact]
        public async Task ActivitySearchFindsByFieldRangeAndCombo()
        {
            // Bob fails Priority High, Cid's March date falls outside the January range, and Dan
            // fails StartingWith "call"; only Ann passes every test.
            long wanted = await SaveActivity("Call Ann", "High", 1);
            await SaveActivity("Call Bob", "Low", 1);
            await SaveActivity("Call Cid", "High", 3);
            await SaveActivity("Visit Dan", "High", 1);

            // The lower-case "call" has to match "Call Ann", so the StartingWith compare must
            // ignore case.
            DataRow row = await FindOne(new ActivitySearch(Session), new JObject
            {
                { ActivitySearch.Param_Priority, "High" },
                { ActivitySearch.Param_ActivityDateFrom, new DateTime(2026, 1, 1) },
                { ActivitySearch.Param_ActivityDateTo, new DateTime(2026, 1, 31) },
                { ActivitySearch.Param_Subject, "call" },
                { ActivitySearch.Param_SubjectCombo, BaseSearchDataset.StringCompare_StartingWith },
                { BaseSearchDataset.Param_IncludeCols, new JArray(ActivitySearch.Col_ActivityNo, ActivitySearch.Col_Subject) },
            });
            // Assert.Equal on arrays also checks order, so the columns must come back exactly as
            // listed in includeCols.
            Assert.Equal(new[] { ActivitySearch.Col_ActivityNo, ActivitySearch.Col_Subject }, Columns(row));
            Assert.Equal(wanted, row[ActivitySearch.Col_ActivityNo]);
        }

        /// <summary>
        /// branch defaults to 1; NextInvoiceNumberFollowsTheHighestOfItsType passes 2 to make an
        /// invoice outside branch 1.
        /// </summary>
        private async Task<long> SaveInvoice(string type, string number, string remarks, int day, long branch = 1)
        {
            var invoice = new Invoice(Session);
            await invoice.Prepare();
            invoice.InvoiceRow[Invoice.Field_Invoice_InvoiceType_LinkCode] = type;
            invoice.InvoiceRow[Invoice.Field_Invoice_InvoiceNumber] = number;
            invoice.InvoiceRow[Invoice.Field_Invoice_Remarks] = remarks;
            invoice.InvoiceRow[Invoice.Field_Invoice_IssueDate] = new DateTime(2026, 5, day);
            invoice.InvoiceRow[Invoice.Field_Invoice_Branch_LinkNo] = branch;
            invoice.AddRow(invoice.InvoiceRow);
            return await invoice.Save();
        }

        [Fact]
        public async Task InvoiceSearchFindsByAliasRangeAndCombo()
        {
            // Refund fails InvoiceType, day 20 falls after IssueDateTo, and Cash fails Contains;
            // invoice number 1 marks the wanted invoice.
            long wanted = await SaveInvoice(Invoice.Literal_InvoiceType_Sale, "1", "Paid by card", 2);
            await SaveInvoice(Invoice.Literal_InvoiceType_Refund, "2", "Paid by card", 2);
            await SaveInvoice(Invoice.Literal_InvoiceType_Sale, "3", "Paid by card", 20);
            await SaveInvoice(Invoice.Literal_InvoiceType_Sale, "4", "Cash", 2);

            // "CARD" in upper case must still match "Paid by card", so the Contains compare must
            // ignore case.
            DataRow row = await FindOne(new InvoiceSearch(Session), new JObject
            {
                { InvoiceSearch.Param_InvoiceType, Invoice.Literal_InvoiceType_Sale },
                { InvoiceSearch.Param_IssueDateFrom, new DateTime(2026, 5, 1) },
                { InvoiceSearch.Param_IssueDateTo, new DateTime(2026, 5, 10) },
                { InvoiceSearch.Param_Remarks, "CARD" },
                { InvoiceSearch.Param_RemarksCombo, BaseSearchDataset.StringCompare_Contains },
                { BaseSearchDataset.Param_IncludeCols, new JArray(InvoiceSearch.Col_Invoice_InvoiceNo, InvoiceSearch.Col_Invoice_InvoiceNumber) },
            });
            Assert.Equal(new[] { InvoiceSearch.Col_Invoice_InvoiceNo, InvoiceSearch.Col_Invoice_InvoiceNumber }, Columns(row));
            Assert.Equal(wanted, row[InvoiceSearch.Col_Invoice_InvoiceNo]);
            // InvoiceNumber is saved and read back as a string, not as a number.
            Assert.Equal("1", row[InvoiceSearch.Col_Invoice_InvoiceNumber]);
        }

        private async Task<long> SaveProfile(string type, string name)
        {
            var profile = new Profile(Session);
            await profile.Prepare();
            profile.ProfileRow[Profile.Field_Profile_ProfileType_LinkCode] = type;
            profile.ProfileRow[Profile.Field_Profile_Name] = name;
            profile.AddRow(profile.ProfileRow);
            return await profile.Save();
        }

        [Fact]
        public async Task ProfileSearchFindsByAliasKeyRangeAndCombo()
        {
            // The test relies on Save giving rising numbers. "Smith, Early" comes first, so
            // ProfileNoFrom = wanted shuts it out. "Jones, Bob" comes last, so its number can
            // serve as ProfileNoTo while it still fails only on the name.
            await SaveProfile(Profile.Literal_ProfileType_Leisure, "Smith, Early");
            long wanted = await SaveProfile(Profile.Literal_ProfileType_Leisure, "Smith, Ann");
            // "Smith Ltd" passes the name and range tests and fails only on the Corporate type.
            await SaveProfile(Profile.Literal_ProfileType_Corporate, "Smith Ltd");
            long last = await SaveProfile(Profile.Literal_ProfileType_Leisure, "Jones, Bob");

            DataRow row = await FindOne(new ProfileSearch(Session), new JObject
            {
                { ProfileSearch.Param_ProfileType, Profile.Literal_ProfileType_Leisure },
                { ProfileSearch.Param_ProfileNoFrom, wanted },
                { ProfileSearch.Param_ProfileNoTo, last },
                { ProfileSearch.Param_ProfileName, "smith" },
                { ProfileSearch.Param_ProfileNameCombo, BaseSearchDataset.StringCompare_StartingWith },
                { BaseSearchDataset.Param_IncludeCols, new JArray(ProfileSearch.Col_ProfileNo, ProfileSearch.Col_Profile_Name) },
            });
            Assert.Equal(new[] { ProfileSearch.Col_ProfileNo, ProfileSearch.Col_Profile_Name }, Columns(row));
            Assert.Equal(wanted, row[ProfileSearch.Col_ProfileNo]);
        }

        private async Task<long> SaveResCard(string title, string status, string resCycle, int month)
        {
            var resCard = new ResCard(Session);
            await resCard.Prepare();
            resCard.ResCardRow[ResCard.Field_ResCard_TripTitle] = title;
            resCard.ResCardRow[ResCard.Field_ResCard_Status] = status;
            resCard.ResCardRow[ResCard.Field_ResCard_ResCycle] = resCycle;
            resCard.ResCardRow[ResCard.Field_ResCard_TripStartDate] = new DateTime(2026, month, 1);
            resCard.AddRow(resCard.ResCardRow);
            return await resCard.Save();
        }

        [Fact]
        public async Task ResCardSearchFindsByFieldRangeAndComboList()
        {
            // Paris fails Status, Oslo's September start falls outside June, and Lima's Booked is
            // not in the ResCycle list.
            long wanted = await SaveResCard("Rome", "Open", "Quote", 6);
            await SaveResCard("Paris", "Closed", "Quote", 6);
            await SaveResCard("Oslo", "Open", "Quote", 9);
            await SaveResCard("Lima", "Open", "Booked", 6);

            // With the In code the param is an array, and a match with any element passes.
            // Lower-case "quote" must match "Quote", so this compare must ignore case as well.
            DataRow row = await FindOne(new ResCardSearch(Session), new JObject
            {
                { ResCardSearch.Param_Status, "Open" },
                { ResCardSearch.Param_TripStartDateFrom, new DateTime(2026, 6, 1) },
                { ResCardSearch.Param_TripStartDateTo, new DateTime(2026, 6, 30) },
                { ResCardSearch.Param_ResCycle, new JArray("quote", "offer") },
                { ResCardSearch.Param_ResCycleCombo, BaseSearchDataset.StringCompare_In },
                { BaseSearchDataset.Param_IncludeCols, new JArray(ResCardSearch.Col_ResCardNo, ResCardSearch.Param_TripName) },
            });
            Assert.Equal(new[] { ResCardSearch.Col_ResCardNo, ResCardSearch.Param_TripName }, Columns(row));
            Assert.Equal(wanted, row[ResCardSearch.Col_ResCardNo]);
            Assert.Equal("Rome", row[ResCardSearch.Param_TripName]);
        }

        [Fact]
        public async Task AnUnknownParamIsRefused()
        {
            // The search must fail with an AppServerException whose message names the param,
            // rather than return rows.
            var e = await Assert.ThrowsAsync<AppServerException>(() => new ActivitySearch(Session).Search(
                new JObject { { ActivitySearch.Param_InvoiceNoMin, 1 } }));
            Assert.Contains(ActivitySearch.Param_InvoiceNoMin, e.Message);
        }

        [Fact]
        public async Task NextInvoiceNumberFollowsTheHighestOfItsType()
        {
            // For Sale in branch 1 the stored numbers are 9 and 12, so the next is 13; the Refund
            // 40 and the branch-2 Sale 50 must not count. The numbers have to be compared as
            // numbers, since compared as strings "9" would rank above "12" and give 10.
            await SaveInvoice(Invoice.Literal_InvoiceType_Sale, "9", "", 1);
            await SaveInvoice(Invoice.Literal_InvoiceType_Sale, "12", "", 1);
            await SaveInvoice(Invoice.Literal_InvoiceType_Refund, "40", "", 1);
            await SaveInvoice(Invoice.Literal_InvoiceType_Sale, "50", "", 1, branch: 2);

            var invoice = new Invoice(Session);
            Assert.Equal(13, await invoice.GetNextInvoiceNumber(Invoice.Literal_InvoiceType_Sale, 1));
            // No Adjustment invoice exists, so the first number of that type is expected to be 1.
            Assert.Equal(1, await invoice.GetNextInvoiceNumber(Invoice.Literal_InvoiceType_Adjustment, 1));
        }
    }
}
