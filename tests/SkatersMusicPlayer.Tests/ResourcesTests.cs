/*
 * Sets the resource culture to sv-SE, then uses reflection to read every static non-public string
 * property of Resources. It checks that each one is non-empty, that there are exactly 34, and that
 * three of them equal the expected English texts. The finally block resets Culture to null, so
 * later code uses the default lookup again.
 */
using System.Globalization;
using System.Reflection;
using SkatersMusicPlayer.Properties;
using Xunit;

namespace SkatersMusicPlayer.Tests {
    public class ResourcesTests {
        [Fact]
        public void EveryTextComesFromTheEmbeddedResource() {
            Resources.Culture = new CultureInfo("sv-SE");
            try {
                // Only static non-public properties are returned, so a public text would not be
                // counted.
                PropertyInfo[] texts = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic);
                int count = 0;
                foreach (PropertyInfo text in texts) {
                    // Properties of other types are skipped and do not count toward the 34.
                    if (text.PropertyType == typeof(string)) {
                        Assert.False(string.IsNullOrEmpty((string)text.GetValue(null)), text.Name);
                        count++;
                    }
                }

                Assert.Equal(34, count);
                Assert.Equal("<No song selected>", Resources.NO_FILE);
                Assert.Equal("SELECT SMP_CategoryId, CategoryName, DanceType, FsmParticipantId, Intro, ParticipantId, Name1, Name2, Prefix, Suffix FROM Category JOIN Participant ON SMP_CategoryID = SMP_CategoryId WHERE Category.Level=@level AND FsmParticipantId>0", Resources.SQL_FSM_PARTICIPANTS);
                Assert.Equal("The file {FILEPATH} with {FILECOUNT} music files was successfully imported. To verify that all pointers are correct, select the competition and load all participants. You'll then get more detailed information about invalid pointers.", Resources.QUESTION_IMPORTED);
            } finally {
                Resources.Culture = null;
            }
        }
    }
}
