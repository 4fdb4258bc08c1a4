/*
 * Checks that settingProperties keeps nine string entries in a Stamp.set file in the current
 * directory, one entry per line. Each test runs in its own empty temporary folder, so no Stamp.set
 * exists when it starts.
 */
using System;
using System.IO;
using Stamp;
using Xunit;

namespace QRCreater.Tests
{
    public class StampTests : IDisposable
    {
        private readonly string home = Environment.CurrentDirectory;
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public StampTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = home;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SetThenGet_GivesNineEntriesBackWithLineBreaksInEntry7()
        {
            // Entry 7 contains a CRLF, which must not split the one-entry-per-line file.
            string[] setting = { "10", "5", "false", ",", "No.", "false", "false", "一行目\r\n二行目", "false" };

            new settingProperties().setProperty(setting);

            // The break is stored as "<br>" on the eighth line.
            Assert.Equal("一行目<br>二行目", File.ReadAllLines("Stamp.set")[7]);
            // A fresh instance reads the file back and turns "<br>" back into CRLF.
            Assert.Equal(setting, new settingProperties().getProperty());
        }

        [Fact]
        public void Get_KeepsDefaultsWhenFileIsMissingShortOrFlagIsNotBool()
        {
            string[] defaults = { "", "", "true", ".区切り", "", "true", "true", "", "true" };
            // No file yet, so every entry keeps its default.
            Assert.Equal(defaults, new settingProperties().getProperty());

            // Only seven lines, and "yes" in a flag slot: "yes" isn't a bool, so that entry stays
            // "true", and entries 7 and 8 keep their defaults.
            File.WriteAllLines("Stamp.set", new[] { "10", "5", "yes", ",", "No.", "false", "false" });
            Assert.Equal(new[] { "10", "5", "true", ",", "No.", "false", "false", "", "true" },
                new settingProperties().getProperty());
        }
    }
}
