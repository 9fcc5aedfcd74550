using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace AppServer.Client.Tests
{
    /// <summary>
    /// Prepare, AddRow, Save and Load of each update class, through the stand-in.
    /// </summary>
    public class UpdateTests : StandInTests
    {
        /// <summary>
        /// Fails the test unless the table holds exactly one row, then returns that row.
        /// </summary>
        private static DataRow Single(DataTable table) => Assert.Single(table.Rows.Cast<DataRow>());

        [Fact]
        public async Task ActivitySavesLoadsAndChanges()
        {
            var activity = new Activity(Session);
            // Prepare must run before ActivityRow is used, since it supplies the template row.
            await activity.Prepare();
            DataRow row = activity.ActivityRow;
            row[Activity.Field_Subject] = "Call back";
            activity.AddRow(row);
            long key = await activity.Save();
            Assert.True(key > 0);

            await activity.Load(key);
            // ActivityRow is pointed at the row Load brought back, so the edit below changes the
            // loaded record.
            activity.ActivityRow = Single(activity.ActivityTable);
            Assert.Equal(key, activity.ActivityRow[Activity.Field_ActivityNo]);
            activity.ActivityRow[Activity.Field_Subject] = "Called";
            // Saving a change to a loaded record returns that same record's key, not a new one.
            Assert.Equal(key, await activity.Save());
            await activity.Load(key);
            Assert.Equal("Called", Single(activity.ActivityTable)[Activity.Field_Subject]);
        }

        /// <summary>
        /// Each type needs a constructor that takes a Session and must be a BaseUpdateDataset, or
        /// the cast below throws.
        /// </summary>
        [Theory]
        [InlineData(typeof(Activity))]
        [InlineData(typeof(Invoice))]
        [InlineData(typeof(Profile))]
        [InlineData(typeof(ResCard))]
        [InlineData(typeof(UserProfile))]
        public async Task PrepareGivesEveryTableOfTheClass(Type cls)
        {
            var dataset = (BaseUpdateDataset)Activator.CreateInstance(cls, Session);
            await dataset.Prepare();
            // After Prepare, every public DataTable property of the class must be non-null.
            Assert.All(cls.GetProperties().Where(p => p.PropertyType == typeof(DataTable)),
                p => Assert.NotNull(p.GetValue(dataset)));
        }

        [Fact]
        public async Task SaveAndPrepareLeavesAnEmptyStructure()
        {
            var activity = new Activity(Session);
            await activity.Prepare();
            // The template row is added unfilled, so a record is saved with default values only.
            activity.AddRow(activity.ActivityRow);
            Assert.True(await activity.SaveAndPrepare() > 0);
            Assert.Empty(activity.ActivityTable.Rows);
        }

        [Fact]
        public async Task LoadOfAnUnsavedKeyIsRefused()
        {
            var activity = new Activity(Session);
            await Assert.ThrowsAsync<AppServerException>(() => activity.Load(12345));
        }

        [Fact]
        public async Task InvoiceSavesBookingsAndSegmentsLinked()
        {
            var invoice = new Invoice(Session);
            await invoice.Prepare();
            invoice.InvoiceRow[Invoice.Field_Invoice_InvoiceNumber] = "100";
            // The rows are added parent first (invoice, booking, segment, UDID, attachment), and
            // none of them is given a link value.
            invoice.AddRow(invoice.InvoiceRow);
            invoice.BookingRow[Invoice.Field_Booking_TotalFare] = 250L;
            invoice.AddRow(invoice.BookingRow);
            invoice.SegmentRow[Invoice.Field_Segment_DepartCity] = "LAX";
            invoice.AddRow(invoice.SegmentRow);
            invoice.AddRow(invoice.UDIDRow);
            invoice.AddRow(invoice.AttachmentRow);
            long key = await invoice.Save();

            await invoice.Load(key);
            DataRow booking = Single(invoice.BookingTable);
            // Booking and attachment link to the invoice key, while segment and UDID link to the
            // booking's own BookingNo.
            Assert.Equal(key, booking[Invoice.Field_Booking_Invoice_LinkNo]);
            Assert.Equal(booking[Invoice.Field_Booking_BookingNo], Single(invoice.SegmentTable)[Invoice.Field_Segment_Booking_LinkNo]);
            Assert.Equal(booking[Invoice.Field_Booking_BookingNo], Single(invoice.UDIDTable)[Invoice.Field_UDID_Booking_LinkNo]);
            Assert.Equal(key, Single(invoice.AttachmentTable)[Invoice.Field_Attachment_Invoice_LinkNo]);

            // Only the booking changes; the untouched segment must still be there after the save.
            booking[Invoice.Field_Booking_TotalFare] = 300L;
            await invoice.Save();
            await invoice.Load(key);
            Assert.Equal(300L, Single(invoice.BookingTable)[Invoice.Field_Booking_TotalFare]);
            Assert.Equal("LAX", Single(invoice.SegmentTable)[Invoice.Field_Segment_DepartCity]);
        }

        [Fact]
        public async Task DeletedSegmentsAndRecordsAreGoneAfterSave()
        {
            var invoice = new Invoice(Session);
            await invoice.Prepare();
            invoice.AddRow(invoice.InvoiceRow);
            invoice.BookingRow[Invoice.Field_Booking_TotalFare] = 100L;
            invoice.AddRow(invoice.BookingRow);
            invoice.SegmentRow[Invoice.Field_Segment_DepartCity] = "LAX";
            // The row AddRow returns becomes SegmentRow before it is filled with JFK, so the next
            // AddRow adds a second segment rather than the LAX one again.
            invoice.SegmentRow = invoice.AddRow(invoice.SegmentRow);
            invoice.SegmentRow[Invoice.Field_Segment_DepartCity] = "JFK";
            invoice.AddRow(invoice.SegmentRow);
            long key = await invoice.Save();

            await invoice.Load(key);
            // Delete only marks the row; the following Save sends its removal while the invoice
            // keeps its key.
            invoice.SegmentTable.Select(Invoice.Field_Segment_DepartCity + " = 'LAX'").Single().Delete();
            Assert.Equal(key, await invoice.Save());
            await invoice.Load(key);
            Assert.Equal("JFK", Single(invoice.SegmentTable)[Invoice.Field_Segment_DepartCity]);

            // Deleting the top row removes the whole record, so loading its key afterwards is
            // refused.
            Single(invoice.InvoiceTable).Delete();
            Assert.Equal(key, await invoice.Save());
            await Assert.ThrowsAsync<AppServerException>(() => invoice.Load(key));
        }

        [Fact]
        public async Task ProfileSavesPassengersAndTheirCommsLinked()
        {
            var profile = new Profile(Session);
            await profile.Prepare();
            profile.ProfileRow[Profile.Field_Profile_Name] = "Smith";
            profile.AddRow(profile.ProfileRow);
            profile.ProfileCommRow[Profile.Field_Comm_CommValue] = "555-0100";
            profile.AddRow(profile.ProfileCommRow);
            profile.PassengerRow[Profile.Field_Passenger_Name] = "Ann Smith";
            profile.AddRow(profile.PassengerRow);
            profile.PassengerCommRow[Profile.Field_Comm_CommValue] = "ann@example.org";
            profile.AddRow(profile.PassengerCommRow);
            profile.AddRow(profile.PassengerCardRow);
            long key = await profile.Save();

            await profile.Load(key);
            DataRow passenger = Single(profile.PassengerTable);
            // Passenger and profile comm link to the profile key, while the passenger comm and
            // card link to the PassengerNo.
            Assert.Equal(key, passenger[Profile.Field_ProfilePassenger_Profile_LinkNo]);
            Assert.Equal(key, Single(profile.ProfileCommTable)[Profile.Field_Comm_Profile_LinkNo]);
            DataRow comm = Single(profile.PassengerCommTable);
            Assert.Equal(passenger[Profile.Field_Passenger_PassengerNo], comm[Profile.Field_Comm_Passenger_LinkNo]);
            Assert.Equal(passenger[Profile.Field_Passenger_PassengerNo], Single(profile.PassengerCardTable)[Profile.Field_Card_Passenger_LinkNo]);

            // A second Save sends only what changed after the first: the new comm goes once.
            profile.PassengerRow = passenger;
            // A blank comm row is added while PassengerRow points at the loaded passenger.
            profile.AddRow(profile.PassengerCommTable.NewRow());
            await profile.Save();
            comm[Profile.Field_Comm_CommValue] = "ann@example.com";
            await profile.Save();
            await profile.Load(key);
            // Two rows means the edited original plus one new row; a third would mean the second
            // Save sent the new row again.
            Assert.Equal(2, profile.PassengerCommTable.Rows.Count);
            Assert.Single(profile.PassengerCommTable.Select(Profile.Field_Comm_CommValue + " = 'ann@example.com'"));
        }

        [Fact]
        public async Task ProfileLinksPassengerPNREntriesAndRemarkInstances()
        {
            var profile = new Profile(Session);
            await profile.Prepare();
            profile.AddRow(profile.ProfileRow);
            profile.AddRow(profile.PassengerRow);
            profile.PassengerPNREntryRow[Profile.Field_PNREntry_Entry] = "SSR DOCS";
            profile.AddRow(profile.PassengerPNREntryRow);
            profile.AddRow(profile.ItinInvRemarksRow);
            profile.AddRow(profile.ItinInvRemInstanceRow);
            long key = await profile.Save();

            await profile.Load(key);
            // The PNR entry links to the passenger, and the remark instance links to the remarks
            // row's key.
            Assert.Equal(Single(profile.PassengerTable)[Profile.Field_Passenger_PassengerNo],
                Single(profile.PassengerPNREntryTable)[Profile.Field_PNREntry_Passenger_LinkNo]);
            Assert.Equal(Single(profile.ItinInvRemarksTable)[Profile.Field_ItinInvRemarks_ItinInvRemarksNo],
                Single(profile.ItinInvRemInstanceTable)[Profile.Field_ItinInvRemInstance_ITININVREMARKS_LINKNO]);
        }

        [Fact]
        public async Task ResCardLinksDestinationsToTheTrip()
        {
            var resCard = new ResCard(Session);
            await resCard.Prepare();
            resCard.AddRow(resCard.ResCardRow);
            resCard.AddRow(resCard.ReservationRow);
            resCard.DestinationRow[ResCard.Field_Destination_Destination] = "Rome";
            resCard.AddRow(resCard.DestinationRow);
            long key = await resCard.Save();

            await resCard.Load(key);
            // The destination links directly to the res card's key.
            Assert.Equal(key, Single(resCard.DestinationTable)[ResCard.Field_Destination_ResCard_LinkNo]);
        }

        [Fact]
        public async Task ResCardSavesReservationsProvidersAndSegmentsLinked()
        {
            var resCard = new ResCard(Session);
            await resCard.Prepare();
            resCard.ResCardRow[ResCard.Field_ResCard_TripTitle] = "Rome";
            resCard.AddRow(resCard.ResCardRow);
            resCard.AddRow(resCard.ResCardPassengerRow);
            resCard.AddRow(resCard.ReservationRow);
            resCard.AddRow(resCard.AmountRow);
            resCard.ProviderRow[ResCard.Field_Provider_Description] = "Hotel";
            resCard.AddRow(resCard.ProviderRow);
            resCard.AddRow(resCard.SegmentRow);
            long key = await resCard.Save();

            await resCard.Load(key);
            // The links form a chain: passenger and reservation link to the res card, amount and
            // provider link to the ReservationNo, and segment links to the ProviderNo.
            Assert.Equal(key, Single(resCard.ResCardPassengerTable)[ResCard.Field_ResCardPassenger_ResCard_LinkNo]);
            DataRow reservation = Single(resCard.ReservationTable);
            Assert.Equal(key, reservation[ResCard.Field_Reservation_ResCard_LinkNo]);
            Assert.Equal(reservation[ResCard.Field_Reservation_ReservationNo], Single(resCard.AmountTable)[ResCard.Field_Amount_Reservation_LinkNo]);
            DataRow provider = Single(resCard.ProviderTable);
            Assert.Equal(reservation[ResCard.Field_Reservation_ReservationNo], provider[ResCard.Field_Provider_Reservation_LinkNo]);
            Assert.Equal(provider[ResCard.Field_Provider_ProviderNo], Single(resCard.SegmentTable)[ResCard.Field_Segment_Provider_LinkNo]);

            // Only the provider changes, and the saved description must come back on Load.
            provider[ResCard.Field_Provider_Description] = "Villa";
            await resCard.Save();
            await resCard.Load(key);
            Assert.Equal("Villa", Single(resCard.ProviderTable)[ResCard.Field_Provider_Description]);
        }

        [Fact]
        public async Task UserProfileSavesChildRowsAndItsLoginWorks()
        {
            var user = new UserProfile(Session);
            await user.Prepare();
            user.UserProfileRow[UserProfile.Field_UserProfile_LoginName] = "agent7";
            user.UserProfileRow[UserProfile.Field_UserProfile_LoginPassword] = "first";
            user.AddRow(user.UserProfileRow);
            user.AddRow(user.UserSecurityItemRow);
            user.PNRUserSettingsRow[UserProfile.Field_PNRUserSettings_LoginName] = "crs7";
            user.AddRow(user.PNRUserSettingsRow);
            long key = await user.Save();

            await user.Load(key);
            // The security item's link to the user profile is held in the ProfileLinkNo field.
            Assert.Equal(key, Single(user.UserSecurityItemTable)[UserProfile.Field_UserProfile_ProfileLinkNo]);
            Assert.Equal(key, Single(user.PNRUserSettingsTable)[UserProfile.Field_PNRUserSettings_UserProfile_LinkNo]);
            // The password is changed on the loaded row and saved.
            Single(user.UserProfileTable)[UserProfile.Field_UserProfile_LoginPassword] = "second";
            await user.Save();

            var session = new Session(BaseURL);
            await session.Login(new NetworkCredential("agent7", "second"));
            Assert.False(string.IsNullOrEmpty(session.SessionID));
        }
    }
}
