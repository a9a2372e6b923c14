/*
 * xUnit tests of the preference base class through a Settings subclass whose standard values are
 * "default" and 3. xUnit builds a new test-class instance for each test, so each test gets its own
 * temporary folder, which Dispose deletes recursively.
 */
using System;
using System.IO;
using Xunit;

namespace Common.Preferences.Tests
{
    public class Settings : PreferenceBase<Settings>
    {
        public string Name;
        public int Count;

        public override void SetStandardValues()
        {
            this.Name = "default";
            this.Count = 3;
        }
    }

    public class PreferenceBaseTests : IDisposable
    {
        private readonly DirectoryInfo folder = Directory.CreateTempSubdirectory();

        /// <summary>
        /// Every call within one test gives the same path, because the folder is fixed for each
        /// instance.
        /// </summary>
        private string FilePath => Path.Combine(this.folder.FullName, "settings.xml");

        public void Dispose()
        {
            this.folder.Delete(true);
        }

        private static void AssertDefaults(Settings settings)
        {
            Assert.Equal("default", settings.Name);
            Assert.Equal(3, settings.Count);
        }

        [Fact]
        public void SaveThenLoadGivesBackChangedValues()
        {
            new Settings { Name = "changed", Count = 7 }.Save(this.FilePath);
            Settings loaded = Settings.Load(this.FilePath);
            Assert.Equal("changed", loaded.Name);
            Assert.Equal(7, loaded.Count);
        }

        [Fact]
        public void LoadOfMissingOrBlankFileGivesDefaults()
        {
            AssertDefaults(Settings.Load(this.FilePath));
            // Content made only of whitespace must also count as blank rather than as malformed
            // XML.
            File.WriteAllText(this.FilePath, " \n\t");
            AssertDefaults(Settings.Load(this.FilePath));
        }

        [Fact]
        public void LoadKeepsDefaultOfFieldMissingFromXml()
        {
            // Count is absent from this XML, so the expected 3 can only come from
            // SetStandardValues.
            File.WriteAllText(this.FilePath, "<Settings><Name>only</Name></Settings>");
            Settings loaded = Settings.Load(this.FilePath);
            Assert.Equal("only", loaded.Name);
            Assert.Equal(3, loaded.Count);
        }

        [Fact]
        public void SetStandardValuesThroughInterfaceRestoresDefaults()
        {
            // The call goes through the interface to check that the override is reached by
            // interface dispatch.
            IPreference settings = new Settings { Name = "changed", Count = 7 };
            settings.SetStandardValues();
            AssertDefaults((Settings)settings);
        }
    }
}
