/*
 * Runs the example's Main twice: right credentials must give exit code 0, and a wrong password
 * must give 1.
 */
using System.Threading.Tasks;

namespace AppServer.Client.Tests
{
    public class ExampleTests : StandInTests
    {
        [Fact]
        public async Task TheExampleRunsAndReportsARefusedLogin()
        {
            Assert.Equal(0, await Example.Program.Main(new[] { BaseURL.ToString(), LoginName, Password }));
            Assert.Equal(1, await Example.Program.Main(new[] { BaseURL.ToString(), LoginName, "wrong" }));
        }
    }
}
