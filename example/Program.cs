/*
 * Runs one session against the server at the given base URL: it prints the version, logs in, saves
 * a new profile with one passenger, loads that profile back by the number Save returns, lists
 * profiles whose name starts with "smith", and logs out. Main gives 0 on success, 1 when a call
 * fails with AppServerException, and 2 on a wrong argument count. Any other exception is not
 * caught here and leaves Main.
 */
using System;
using System.Data;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Pelririo.Trams.AppServer.Client;

namespace AppServer.Example
{
    /// <summary>
    /// A short walk through the library: version, login, save, load and search of a profile,
    /// logout. Usage: Example &lt;baseURL&gt; &lt;loginName&gt; &lt;password&gt;
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: Example <baseURL> <loginName> <password>");
                return 2;
            }
            // args[0] must be an absolute URI, or the Uri constructor throws before the try block,
            // outside the server-error handling.
            var session = new Session(new Uri(args[0]));
            try
            {
                Console.WriteLine("Server version: " + await session.Version());
                await session.Login(new NetworkCredential(args[1], args[2]));
                Console.WriteLine("Logged in as " + args[1]);

                var profile = new Profile(session);
                await profile.Prepare();
                profile.ProfileRow[Profile.Field_Profile_ProfileType_LinkCode] = Profile.Literal_ProfileType_Leisure;
                profile.ProfileRow[Profile.Field_Profile_Name] = "Smith, Ann";
                profile.AddRow(profile.ProfileRow);
                profile.PassengerRow[Profile.Field_Passenger_Name] = "Ann Smith";
                profile.AddRow(profile.PassengerRow);
                // The number Save returns is the key that Load takes below and that the printed
                // lines show.
                long profileNo = await profile.Save();
                Console.WriteLine("Saved profile " + profileNo);

                await profile.Load(profileNo);
                // The name is read from row 0 of ProfileTable, so the loaded record is expected as
                // the first row there.
                Console.WriteLine("Loaded profile " + profileNo + ": " + profile.ProfileTable.Rows[0][Profile.Field_Profile_Name]
                                  + ", " + profile.PassengerTable.Rows.Count + " passenger(s)");

                var search = new ProfileSearch(session);
                // The combo param turns the ProfileName param from an exact match into a prefix
                // test.
                await search.Search(new JObject
                {
                    { ProfileSearch.Param_ProfileName, "smith" },
                    { ProfileSearch.Param_ProfileNameCombo, BaseSearchDataset.StringCompare_StartingWith },
                });
                Console.WriteLine("Profiles whose name starts with smith: " + search.ResultTable.Rows.Count);
                foreach (DataRow row in search.ResultTable.Rows)
                    Console.WriteLine("  " + row[ProfileSearch.Col_ProfileNo] + "  " + row[ProfileSearch.Col_Profile_Name]);

                await session.Logout();
                Console.WriteLine("Logged out");
                return 0;
            }
            catch (AppServerException e)
            {
                // This is the path that ExampleTests expects to give exit code 1 when the password
                // is wrong.
                Console.WriteLine("Server error " + e.ResultCode + ": " + e.Message);
                return 1;
            }
        }
    }
}
