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
    }
}
