/*
 * Checks that SetDelay and SetIndex read the option-list texts, that Pages keeps pages times
 * results within 1000, and that SettingsManagerOld keeps settings.dat in the working directory and
 * writes defaults back when the file is missing or empty.
 */
using System;
using System.IO;
using System.Linq;
using SimpleSerpScraper.Core;
using Xunit;

namespace SimpleSerpScraper.Tests {
    public class OptionTests {

        [Fact]
        public void SetDelayAndSetIndexTakeTheOptionListTexts() {
            var settings = new GoogleScraperSettings();

            var delays = OptionLists.Delays().Select(delay => {
                settings.SetDelay(delay);
                return settings.Delay;
            });
            // The order is asserted: Random, 15, 30, No Delay.
            Assert.Equal(new[] { -1, 15, 30, 0 }, delays);

            var indexes = OptionLists.Indexes().Select(index => {
                settings.SetIndex(index);
                return settings.Index;
            });
            Assert.Equal(new[] { IndexType.Web, IndexType.BlogPosts, IndexType.BlogHomepages }, indexes);
        }

        [Fact]
        public void PagesKeepPagesTimesResultsWithinAThousand() {
            // The cases show integer division of 1000: 10 results gives pages 1 to 100, 1000 gives
            // just 1, 1001 gives none, and 0 throws.
            Assert.Equal(Enumerable.Range(1, 100), OptionLists.Pages(10));
            Assert.Equal(new[] { 1 }, OptionLists.Pages(1000));
            Assert.Empty(OptionLists.Pages(1001));
            Assert.Throws<DivideByZeroException>(() => OptionLists.Pages(0));
        }

        [Fact]
        public void SettingsManagerOldSavesAndFallsBackToDefaults() {
            // Deleting the file first makes Load take the missing-file path, which must create the
            // file.
            File.Delete("settings.dat");
            Assert.Equal(0, SettingsManagerOld.Load().Delay);
            Assert.True(File.Exists("settings.dat"));

            SettingsManagerOld.Save(new Settings { Delay = 2, Engine = 5, MozAccessId = "id" });
            var loaded = SettingsManagerOld.Load();
            Assert.Equal(new object[] { 2, 5, "id" }, new object[] { loaded.Delay, loaded.Engine, loaded.MozAccessId });

            // An empty file loads as defaults, and the file is rewritten with content.
            File.WriteAllText("settings.dat", string.Empty);
            loaded = SettingsManagerOld.Load();
            Assert.Equal(new object[] { 0, 0, string.Empty }, new object[] { loaded.Delay, loaded.Engine, loaded.MozAccessId });
            Assert.NotEmpty(File.ReadAllText("settings.dat"));
        }
    }
}
