/*
 * Checks that a fresh test database reports DBVersion 1, and that after setting 2 and saving, a
 * newly created Application reads 2.
 */
using Xunit;

namespace Tracker.Tests
{
    public class ApplicationTests
    {
        [Fact]
        public void DBVersionIsReadAndSaved()
        {
            TestDatabase.Fresh();
            Tracker.BLL.Application app = Tracker.BLL.Application.Create();
            Assert.Equal(1, app.DBVersion);

            app.DBVersion = 2;
            Assert.True(app.Save());
            Assert.Equal(2, Tracker.BLL.Application.Create().DBVersion);
        }
    }
}
