using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.ExtensionBase
{
    [TestClass]
    public class DictionaryExtensionsTests
    {
        /// <summary>
        /// A missing key gives the caller's default (e.g. "&lt;NoEnglishTranslation&gt;" for a
        /// machine error without an English text), a present key its value.
        /// </summary>
        [TestMethod]
        public void GetValue_MissingKeyGivesThePassedDefault()
        {
            var texts = new Dictionary<string, string> { { "de-de", "Fehler" } };
            Assert.AreEqual("<NoEnglishTranslation>", texts.GetValue("en-en", "<NoEnglishTranslation>"));
            Assert.AreEqual("Fehler", texts.GetValue("de-de", "<NoEnglishTranslation>"));

            var handlers = new ConcurrentDictionary<string, string>();
            Assert.AreEqual("none", handlers.GetValue("Line1", "none"));
        }

        /// <summary>
        /// A bool or int setting is read as text: "yes" is true, and a value that is no number
        /// gives the default.
        /// </summary>
        [TestMethod]
        public void GetValue_ReadsBoolAndIntSettingsAsText()
        {
            var settings = new Dictionary<string, object> { { "enabled", "yes" }, { "port", "none" } };
            Assert.IsTrue(settings.GetValue("enabled", false));
            Assert.AreEqual(7, settings.GetValue("port", 7));
        }

        /// <summary>
        /// Contains tells whether an entry matches, whatever value the entry holds.
        /// </summary>
        [TestMethod]
        public void Contains_FindsOnlyMatchingEntries()
        {
            var counts = new ConcurrentDictionary<string, int>();
            counts["Line1"] = 0;
            Assert.IsFalse(counts.Contains(entry => entry.Key == "Line2"));

            var names = new ConcurrentDictionary<string, string>();
            names["Line1"] = null;
            Assert.IsTrue(names.Contains(entry => entry.Key == "Line1"));
        }
    }
}
