/*
 * Unit tests of the program's rules, run without the program fixture: the weight range of a
 * position, the position cache, number parsing, GS1-128 label parsing, settings written to the
 * config file and a tour's departure time. The cache tests share the singleton
 * AuftragPosRepo.Instance. xUnit builds a new test class instance for each test, so the
 * constructor's Clear gives every test an empty cache.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using DalvoRio.Basic;
using DalvoRio.Data;
using DalvoRio.Repo;
using DalvoRio.RuestService;
using Xunit;

namespace DalvoRio.Tests
{
    public class AuftragPosTests
    {
        [Fact]
        public void CheckWaagebereich_BoundsInclusive_WithoutRangeOrCheckEveryWeightPasses()
        {
            // Both bounds count as inside the range, so 9.5 and 10.5 pass, while 9.499 lies just
            // below it and 10.6 above it.
            AuftragPos pos = new AuftragPos { WaagePosInfo = new WaagePos { CheckGewicht = true, GewichtVon = 9.5m, GewichtBis = 10.5m } };
            Assert.True(pos.CheckWaagebereich(9.5m));
            Assert.True(pos.CheckWaagebereich(10.5m));
            Assert.False(pos.CheckWaagebereich(9.499m));
            Assert.False(pos.CheckWaagebereich(10.6m));

            // Once the weight is not to be checked, or the position has no scale info at all, even
            // 99, far outside the range, passes.
            pos.WaagePosInfo.CheckGewicht = false;
            Assert.True(pos.CheckWaagebereich(99m));
            pos.WaagePosInfo = null;
            Assert.True(pos.CheckWaagebereich(99m));
        }
    }

    public class AuftragPosRepoTests
    {
        private readonly AuftragPosRepo repo = AuftragPosRepo.Instance;

        public AuftragPosRepoTests()
        {
            // Empties the shared cache so that positions left by an earlier test cannot change the
            // results here.
            repo.Clear();
        }

        private static AuftragPos pos(string auftragOid, int nr, bool erledigt)
        {
            // Gives each position of an order its own PosOid, such as "A||1", so two calls with
            // the same order and number describe the same position.
            return new AuftragPos { AuftragOid = auftragOid, PosOid = auftragOid + "||" + nr, PositionNr = nr, Erledigt = erledigt };
        }

        [Fact]
        public void AddPosition_ReplacesOpenKeepingPickedQuantity_KeepsFinished()
        {
            // A reloaded open position replaces the cached open one but takes over its picked
            // quantity of 3. Once the position is finished, a later open copy no longer replaces
            // it.
            AuftragPos cached = pos("A", 1, false);
            cached.MengeGeruestet = 3;
            repo.AddPosition(cached);
            AuftragPos reloaded = pos("A", 1, false);
            repo.AddPosition(reloaded);
            Assert.Same(reloaded, repo.AuftragPosList.Single());
            Assert.Equal(3, reloaded.MengeGeruestet);

            reloaded.Erledigt = true;
            repo.AddPosition(pos("A", 1, false));
            Assert.Same(reloaded, repo.AuftragPosList.Single());
        }

        [Fact]
        public void CheckAuftragErledigt_AllCachedDone_ElseNoPositionsAtAll()
        {
            // Order A is not done while position 2 is open. It is done after position 2 comes back
            // finished and replaces the open copy.
            repo.AddPosition(pos("A", 1, true));
            repo.AddPosition(pos("A", 2, false));
            Assert.False(repo.CheckAuftragErledigt(new Auftrag { AuftragOid = "A" }));
            repo.AddPosition(pos("A", 2, true));
            Assert.True(repo.CheckAuftragErledigt(new Auftrag { AuftragOid = "A", AnzPositionen = 2 }));

            // Order B has nothing cached, so it counts as done only when it has no positions at
            // all.
            Assert.True(repo.CheckAuftragErledigt(new Auftrag { AuftragOid = "B", AnzPositionen = 0 }));
            Assert.False(repo.CheckAuftragErledigt(new Auftrag { AuftragOid = "B", AnzPositionen = 1 }));
        }

        [Fact]
        public void GetNext_LaterPosition_OpenOnesWhenAsked_NullAtEndOrUncached()
        {
            // Positions 1 and 3 are open and position 2 is finished.
            AuftragPos first = pos("A", 1, false);
            AuftragPos last = pos("A", 3, false);
            repo.AddPosition(first);
            repo.AddPosition(pos("A", 2, true));
            repo.AddPosition(last);

            // Asked without the open filter, the next position after 1 is 2, even though 2 is
            // finished. With the filter, 2 is skipped and 3 follows. There is nothing after 3, and
            // nothing for a position of an order that is not cached.
            Assert.Equal(2, repo.GetNext(first, false).PositionNr);
            Assert.Same(last, repo.GetNext(first, true));
            Assert.Null(repo.GetNext(last, false));
            Assert.Null(repo.GetNext(pos("B", 1, false), false));
        }
    }

    public class UtilsTests
    {
        [Fact]
        public void GetIntAndGetDecimal_BadInputGivesZero()
        {
            // Null, empty or partly numeric text gives zero instead of an exception.
            Assert.Equal(0, Utils.GetInt(null));
            Assert.Equal(0, Utils.GetInt(""));
            Assert.Equal(0, Utils.GetInt("12a"));
            Assert.Equal(0m, Utils.GetDecimal(null));
            Assert.Equal(0m, Utils.GetDecimal(""));
            Assert.Equal(0m, Utils.GetDecimal("kg"));
        }

        [Fact]
        public void GetInt_AcceptsThousandsSeparatorOfTheCulture()
        {
            // The thread's culture is saved and restored in finally, so the tests that follow keep
            // their own culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // In de-DE "." groups thousands and "," marks decimals, so "1.234" reads as 1234
                // and "2,5" as 2.5.
                Assert.Equal(1234, Utils.GetInt("1.234"));
                Assert.Equal(2.5m, Utils.GetDecimal("2,5"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }

    public class EAN128ParserTests
    {
        /// <summary>
        /// Character 29, the GS1 group separator that ends a variable-length field.
        /// </summary>
        private const char GS = (char)29;

        [Fact]
        public void ParseWithKey_FixedAndVariableAIsEndedByGroupSeparatorOrCodeEnd()
        {
            // AI 10 ends at the separator. AIs 01, 15 and 3102 take fixed lengths of 14, 6 and 6
            // digits. AI 21 runs to the end of the code, which gives five fields in all.
            Dictionary<string, string> cod = EAN128Parser.ParseWithKey("10LOT42" + GS + "0104012345678901" + "15271231" + "3102012345" + "21SN7", false);
            Assert.Equal("LOT42", cod["10"]);
            Assert.Equal("04012345678901", cod["01"]);
            Assert.Equal("271231", cod["15"]);
            Assert.Equal("012345", cod["3102"]);
            Assert.Equal("SN7", cod["21"]);
            Assert.Equal(5, cod.Count);

            Assert.Equal("001250", EAN128Parser.ParseWithKey("0104012345678901" + GS + "3103001250", true)["3103"]);
        }

        [Fact]
        public void ParseWithKey_MalformedThrowsOrEndsParsing()
        {
            foreach (string code in new[] { "0104012345678901" + "88X", "0104012345678901" + "31030012" })
            {
                // In strict mode both malformed tails throw. Otherwise parsing stops there and
                // keeps only the leading 01 field.
                Assert.Throws<FormatException>(() => EAN128Parser.ParseWithKey(code, true));
                Dictionary<string, string> cod = EAN128Parser.ParseWithKey(code, false);
                Assert.Equal("04012345678901", cod.Single().Value);
            }
        }
    }

    public class SettingsTests
    {
        [Fact]
        public void RuesterNrAndWaageOid_WrittenBackToTheConfigFile()
        {
            // Random values make sure an earlier run's file cannot satisfy the assertions.
            string nr = new Random().Next(100, 1000).ToString();
            string waageOid = Guid.NewGuid().ToString();
            Settings.Instance.RuesterNr = nr;
            Settings.Instance.WaageOid = waageOid;
            XElement appSettings = XElement.Load(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath).Element("appSettings");
            Func<string, string> value = key => (string)appSettings.Elements("add").Single(e => (string)e.Attribute("key") == key).Attribute("value");
            Assert.Equal(nr, value("RuesterNr"));
            Assert.Equal(waageOid, value("WaageOid"));
        }
    }

    public class TourTests
    {
        [Fact]
        public void Abfahrtszeit_ReadFromXsDuration()
        {
            // The departure time is read as an xs:duration, so "PT6H30M" gives 6:30 and "PT10H"
            // gives 10:00.
            Assert.Equal(new TimeSpan(6, 30, 0), new Tour(new TourInfo { Abfahrtszeit = "PT6H30M" }).Abfahrtszeit);
            Assert.Equal(new TimeSpan(10, 0, 0), new Tour(new TourInfo { Abfahrtszeit = "PT10H" }).Abfahrtszeit);
        }
    }
}
