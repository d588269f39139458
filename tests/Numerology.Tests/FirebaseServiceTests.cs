/*
 * Tests FirebaseService on its own: each test gets a new temp folder, set as XDG_DATA_HOME before
 * Handset.Init, then signs in anonymously. Assertions read the database back from
 * firebase-database.json in that folder.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Numerology.Services;
using Phone;
using Xunit;

namespace Numerology.Tests
{
    /// <summary>
    /// FirebaseService against the database stand-in, signed in as the phone signs it in.
    /// </summary>
    public class FirebaseServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own folder.
        /// </summary>
        readonly string _folder = Directory.CreateTempSubdirectory("numerology-").FullName;
        readonly FirebaseService _service = new FirebaseService();

        public FirebaseServiceTests()
        {
            // On Linux, .NET takes LocalApplicationData from XDG_DATA_HOME, so files written there
            // land in this test's folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _folder);
            Handset.Init();
            // Blocks on the result because a constructor can't await.
            Assert.True(_service.LoginAnonymously().GetAwaiter().GetResult());
        }

        /// <summary>
        /// Parsed again on each read, so it shows every write made so far.
        /// </summary>
        JObject Database => JObject.Parse(File.ReadAllText(Path.Combine(_folder, "firebase-database.json")));

        [Fact]
        public async Task AMeaningComesBackAsItsLinedText()
        {
            string meaning = await _service.GetMeans("7", "SoulInstincts Means");

            Assert.Equal("Örnek içerik: SoulInstincts Means kategorisinde 7 anahtarı.\n\nGerçek anlamlar uygulamanın sunucusundadır.", meaning);
        }

        [Fact]
        public async Task AMissingMeaningGivesNullAndPostsAnErrorLog()
        {
            Assert.Null(await _service.GetMeans("10", "SoulInstincts Means"));
            // The whole model of a missing node is null too, which its callers find out.
            Assert.Null(await _service.GetMeansAsAll("10", "LifeGoalNumber Mean"));

            // Two lookups missed, yet only one log is expected: the one from GetMeans, holding its
            // category and key.
            JToken log = Assert.Single(((JObject)Database["AppErrors"]).PropertyValues());
            Assert.Equal("SoulInstincts Means", (string)log["LogType"]);
            Assert.Equal("10", (string)log["LogPlace"]);
        }

        [Fact]
        public void UserDataIsPostedToUsersInfo()
        {
            _service.SendUserDataToFB("Ayşe Demir", "05/03/1990");
            _service.SendUserDataToFB("Ali Kaya", "11/11/1911");

            var users = (JObject)Database["UsersInfo"];
            // Checked in the order of posting, one field from each user.
            Assert.Collection(users.PropertyValues(),
                user => Assert.Equal("Ayşe Demir", (string)user["PersonName"]),
                user => Assert.Equal("11/11/1911", (string)user["PersonBirthDate"]));
        }

        public void Dispose()
        {
            // Clears this thread's SynchronizationContext so that one set during the test does not
            // carry into the next test run on it.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
        }
    }
}
