using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalvoRio.WaagenService;
using DalvoRio.WizardSteps;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalvoRio.Tests
{
    /// <summary>
    /// Runs the tests of a class in the order of their names, as they share one running program.
    /// </summary>
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            // Ordinal comparison sorts by character code, whatever the culture, so the J prefix
            // with two digits fixes the job order, and ties within one job fall to the rest of the
            // name. For example, J10_WeightLabels_NotEnough… (N) runs before
            // J10_WeightLabels_Summed… (S).
            return testCases.OrderBy(t => t.TestMethod.Method.Name, StringComparer.Ordinal);
        }
    }

    /// <summary>
    /// One test for each job of the program, run in job order against one started program and
    /// stand-in, followed by the rules each job rests on.
    /// </summary>
    [TestCaseOrderer("DalvoRio.Tests.ByName", "DalvoRio.Tests")]
    public class JobTests : IClassFixture<ProgramFixture>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new JobTests for each test but passes the same ProgramFixture every time,
        /// so this is the one program all tests drive.
        /// </summary>
        private readonly ProgramFixture p;

        public JobTests(ProgramFixture fixture)
        {
            p = fixture;
        }

        public void Dispose()
        {
            // xUnit disposes the test class after each test, so the program is checked once per
            // test, after the test's own finally blocks have run.
            ProgramFixture.CheckProgram();
        }

        [Fact]
        public void J01_Start_OpensMainWindowOnLogin()
        {
            // The main window title names the program and its version, and the program opens on
            // the login step.
            Assert.Equal("DalvoRio V1.7", p.Ui(() => p.Form.Text));
            Assert.Equal("WsLogin", p.Step);
        }

        [Fact]
        public void J02_Login_KnownNumberOpensMenuAndIsPrefilledNextTime()
        {
            p.Login(1);
            // Picker 1 is shown in the header as "1 - Meier".
            Assert.Equal("1 - Meier", p.TextOf("lblRuester").Trim());

            // Escape from the menu logs out, and the login field then holds the last number that
            // logged in.
            p.Key(Keys.Escape);
            p.WaitForStep<WsLogin>();
            Assert.Equal("1", p.TextOf("txtBenutzer"));
        }

        [Fact]
        public void J02_Login_UnknownNumberOrNoServerIsRefused()
        {
            p.Login(1);
            p.Key(Keys.Escape);
            p.WaitForStep<WsLogin>();
            p.Type("txtBenutzer", "99");
            p.Key(Keys.Enter, "txtBenutzer");
            ProgramFixture.WaitFor(() => p.Shows("lblFehler"));
            Assert.Equal("Ungültige Nr", p.TextOf("lblFehler"));

            // With the service cut off, even the known number 1 ends in a connection message box,
            // and the login step stays.
            p.WithoutRuestService(() =>
            {
                p.Type("txtBenutzer", "1");
                p.Key(Keys.Enter, "txtBenutzer");
                Assert.StartsWith("Fehler bei Verbinden zum Server", p.CloseMessageBox());
            });
            Assert.Equal("WsLogin", p.Step);
        }

        [Fact]
        public void J03_Menu_EachEntryStartsItsProcessAndEscapeGoesBack()
        {
            p.Login(1);
            // The menu lists the three processes in this order. Each one opens its first step, and
            // Escape from that step returns to the menu.
            Assert.Equal(new[] { "Kommissionieren", "Mengenerfassung", "Inventur" }, p.Rows("lsProzesse"));
            foreach (var entry in new[] { Tuple.Create("Kommissionieren", "WsKommissionstyp"), Tuple.Create("Mengenerfassung", "WsMengenerfassung"), Tuple.Create("Inventur", "WsInventar") })
            {
                p.StartProcess(entry.Item1);
                ProgramFixture.WaitFor(() => p.Step == entry.Item2, entry.Item2);
                p.Key(Keys.Escape);
                p.WaitForStep<WsMenu>();
            }
            // Escape on the menu itself leaves to the login.
            p.Key(Keys.Escape);
            p.WaitForStep<WsLogin>();
        }

        [Fact]
        public void J04_PickingType_ListedByPositionsNrWith120Preselected()
        {
            p.Login(1);
            p.StartProcess("Kommissionieren");
            p.WaitForStep<WsKommissionstyp>();
            // Rows read "Nr - name" and are ordered by Nr. 120 is preselected although it is not
            // the first row.
            string[] typen = { "100 - Trockenware", "120 - Frischware", "130 - Tiefkühlware" };
            Assert.Equal(typen, p.Rows("lsTypen"));
            Assert.Equal("120 - Frischware", p.Current("lsTypen"));

            // After F1, WaitFor polls until the rows show the same three types again.
            p.Key(Keys.F1);
            ProgramFixture.WaitFor(() => p.Rows("lsTypen").SequenceEqual(typen));
            p.Key(Keys.Enter);
            p.WaitForStep<WsLieferdatum>();
            // Enter stores the chosen type in WizardState, and KT-120 is the Oid behind 120.
            Assert.Equal("KT-120", WizardState.KommTyp.Oid);
        }

        [Fact]
        public void J04_PickingType_ServiceFailingOnFirstLoadShowsPlaceholder()
        {
            p.Login(1);
            // Emptying the type repository on the UI thread forces the step to ask the service,
            // which then fails.
            p.Ui(() => Repo.KommissionstypRepo.Instance.Clear());
            p.WithoutRuestService(() =>
            {
                // The exception text of a direct call made without the service is what the step
                // must show as its second row, under the placeholder, with nothing selected.
                string fehler = Assert.ThrowsAny<Exception>(() => WizardMmgt.Instance.RuestService.GetKommissionstypen()).Message;
                p.StartProcess("Kommissionieren");
                p.WaitForStep<WsKommissionstyp>();
                Assert.Equal(new[] { "Keine Typen vorhanden", fehler }, p.Rows("lsTypen"));
                Assert.Null(p.Current("lsTypen"));
                p.Key(Keys.Escape);
                p.WaitForStep<WsMenu>();
            });
        }

        [Fact]
        public void J05_DeliveryDate_TodayAndNextDeliveryDayPreselectedByHour()
        {
            p.Login(1);
            p.StartProcess("Kommissionieren");
            p.WaitForStep<WsKommissionstyp>();
            p.Key(Keys.Enter);
            p.WaitForStep<WsLieferdatum>();

            // The next delivery day skips Sunday. On a Saturday it is two days later (Monday); on
            // any other day it is tomorrow, e.g. a Wednesday gives Thursday.
            DateTime next = DateTime.Today.AddDays(DateTime.Today.DayOfWeek == DayOfWeek.Saturday ? 2 : 1);
            Assert.Equal(new[] { new Data.Lieferdatum(DateTime.Today).ToString(), new Data.Lieferdatum(next).ToString() }, p.Rows("lsDaten"));
            // Before 12 o'clock today is preselected, and from noon on the next delivery day. For
            // example, on a Saturday at 11:59 it is that Saturday, and at 12:00 it is Monday.
            DateTime preselected = DateTime.Now.Hour < 12 ? DateTime.Today : next;
            Assert.Equal(new Data.Lieferdatum(preselected).ToString(), p.Current("lsDaten"));

            p.Key(Keys.Enter);
            p.WaitForStep<WsTouren>();
            // Enter stores the date itself, not the row text, in WizardState.
            Assert.Equal(preselected, WizardState.Lieferdatum);
        }

        [Fact]
        public void J06_Tours_SortedByDepartureWithTheirCount()
        {
            p.OpenTours("120");
            // Rows read "tour|departure|count" and are sorted by departure. S1 at 06:30 therefore
            // comes before N1 at 09:15 and is preselected.
            Assert.Equal(new[] { "S1|06:30|2", "N1|09:15|5" }, p.Rows("lsvTouren"));
            Assert.Equal("S1|06:30|2", p.Current("lsvTouren"));
            p.Choose("lsvTouren", "N1");
            p.Key(Keys.Enter);
            p.WaitForStep<WsAuftraege>();
            // Choosing N1 stores its tour, whose Oid is T-0-N.
            Assert.Equal("T-0-N", WizardState.Tour.Oid);
        }

        [Fact]
        public void J06_Tours_OnlyThoseOfChosenTypeAndDateElsePlaceholder()
        {
            p.OpenTours("120");
            p.Key(Keys.Escape);
            p.WaitForStep<WsLieferdatum>();
            // Row 1 is the next delivery day, which has its own tours with other times and counts.
            p.Choose("lsDaten", p.Rows("lsDaten")[1]);
            p.Key(Keys.Enter);
            p.WaitForStep<WsTouren>();
            Assert.Equal(new[] { "S1|05:45|1", "N1|10:00|1" }, p.Rows("lsvTouren"));

            p.Key(Keys.Escape);
            p.WaitForStep<WsLieferdatum>();
            p.Key(Keys.Escape);
            p.WaitForStep<WsKommissionstyp>();
            // Type 130 has no tour on today's date, so only a placeholder row with an empty name
            // column is shown.
            p.Choose("lsTypen", "130");
            p.Key(Keys.Enter);
            p.WaitForStep<WsLieferdatum>();
            p.Choose("lsDaten", p.Rows("lsDaten")[0]);
            p.Key(Keys.Enter);
            p.WaitForStep<WsTouren>();
            Assert.Equal(new[] { "|Keine Touren vorhanden" }, p.Rows("lsvTouren"));
            // Enter on the placeholder does nothing, and the step stays on the tours.
            p.Key(Keys.Enter);
            Assert.Equal("WsTouren", p.Step);
        }

        [Fact]
        public void J07_Orders_FinishedMarkedFirstOpenPreselectedLocksReleased()
        {
            p.OpenOrder("N1", "Gasthaus Adler");
            // Opening an order locks it, and the program keeps its Oid in LockedAuftragOids.
            Assert.Contains("A-1001", WizardState.LockedAuftragOids);

            p.Key(Keys.Escape);
            p.WaitForStep<WsAuftraege>();
            // Finished orders carry X in the second column and are drawn green. The first open
            // order is preselected.
            Assert.Equal(new[] { "Gasthaus Adler|", "Metzgerei Berg|X" }, p.Rows("lsvAuftraege"));
            Assert.Equal("Gasthaus Adler|", p.Current("lsvAuftraege"));
            ListView list = (ListView)p.Find("lsvAuftraege");
            Assert.Equal(System.Drawing.Color.Green, p.Ui(() => list.Items[1].ForeColor));

            // Going back from the positions emptied the program's list of held locks.
            Assert.Empty(WizardState.LockedAuftragOids);
            bool locked, specified;
            // Another picker, R-2, is now granted A-1001 (locked is true). The second call hands
            // it back so that later tests find the order free.
            p.Ruest().SetAuftragInEdit("KT-120", "A-1001", "R-2", true, true, out locked, out specified);
            p.Ruest().SetAuftragInEdit("KT-120", "A-1001", "R-2", false, true, out specified, out specified);
            Assert.True(locked);
        }

        [Fact]
        public void J08_Positions_OpenOnesListedAndOrderLocked()
        {
            p.OpenOrder("N1", "Gasthaus Adler");
            // Only open positions are listed, each as "Nr|article|" with an empty finished column,
            // and the first one is preselected.
            Assert.Equal(new[] { "1|Milch 1l|", "2|Butter 250g|", "3|Schinken|", "4|Bergkäse|", "5|Hackfleisch|" }, p.Rows("lsvPositionen"));
            Assert.Equal("1|Milch 1l|", p.Current("lsvPositionen"));
            bool locked, specified;
            // While the program holds A-1001, R-2 is refused the lock, so locked is false.
            p.Ruest().SetAuftragInEdit("KT-120", "A-1001", "R-2", true, true, out locked, out specified);
            Assert.False(locked);

            p.Key(Keys.Escape);
            p.WaitForStep<WsAuftraege>();
            p.Choose("lsvAuftraege", "Metzgerei Berg");
            p.Key(Keys.Enter);
            p.WaitForStep<WsPositionen>();
            // Metzgerei Berg has no open position, only a placeholder. F2 lists all positions,
            // here the single finished line marked X.
            Assert.Equal(new[] { "|Keine Positionen vorhanden" }, p.Rows("lsvPositionen"));
            p.Key(Keys.F2);
            ProgramFixture.WaitFor(() => p.Rows("lsvPositionen").SequenceEqual(new[] { "1|Milch 1l|X" }));

            // Without the server the lock is neither released nor granted.
            p.WithoutRuestService(() =>
            {
                p.Key(Keys.Escape);
                p.CloseMessageBox();
                p.WaitForStep<WsAuftraege>();
                Assert.Contains("A-1003", WizardState.LockedAuftragOids);
                p.Choose("lsvAuftraege", "Gasthaus Adler");
                p.Key(Keys.Enter);
                // Escape and Enter each raise a message box here, and it is closed before the step
                // is awaited.
                p.CloseMessageBox();
                p.WaitForStep<WsPositionen>();
                ProgramFixture.WaitFor(() => p.Rows("lsvPositionen").SequenceEqual(new[] { "|Auftrag gesperrt|" }));
            });
        }

        [Fact]
        public void J08_Positions_OrderHeldByAnotherPickerIsLocked()
        {
            bool locked, specified;
            // R-2 takes A-1002 before the program opens it, so the program is refused and shows
            // "Auftrag gesperrt".
            p.Ruest().SetAuftragInEdit("KT-120", "A-1002", "R-2", true, true, out locked, out specified);
            try
            {
                p.OpenOrder("S1", "Hotel Sonne");
                Assert.Equal(new[] { "|Auftrag gesperrt|" }, p.Rows("lsvPositionen"));
                // Neither F1, F2 nor Enter gets past the lock, and the program never records
                // A-1002 among its own locks.
                p.Key(Keys.F1);
                Assert.Equal(new[] { "|Auftrag gesperrt|" }, p.Rows("lsvPositionen"));
                p.Key(Keys.F2);
                Assert.Equal(new[] { "|Auftrag gesperrt|" }, p.Rows("lsvPositionen"));
                p.Key(Keys.Enter);
                Assert.Equal("WsPositionen", p.Step);
                Assert.DoesNotContain("A-1002", WizardState.LockedAuftragOids);
            }
            finally
            {
                // Releasing R-2's lock leaves A-1002 free for the scale tests that open Hotel
                // Sonne.
                p.Ruest().SetAuftragInEdit("KT-120", "A-1002", "R-2", false, true, out locked, out specified);
            }
        }

        [Fact]
        public void J09_PickCountedArticle_BarcodeOpensQuantityEnterSaves()
        {
            p.OpenPosition("N1", "Gasthaus Adler", "1");
            // Position 1 is article 4711 with a barcode, so the quantity field stays hidden until
            // the matching label is scanned.
            Assert.Equal("4711", p.TextOf("lblArtikelNr"));
            Assert.False(p.Shows("txtMenge"));

            // A label of another article shows "Barcode falsch" and keeps the quantity hidden. The
            // article's own label opens the field with 6 prefilled.
            p.Scan("4001234999999");
            ProgramFixture.WaitFor(() => p.Shows("lblFehler"));
            Assert.Equal("Barcode falsch", p.TextOf("lblFehler"));
            p.Scan("4001234000017");
            ProgramFixture.WaitFor(() => p.Shows("txtMenge"));
            Assert.Equal(6m, p.Ui(() => ((NumericUpDown)p.Find("txtMenge")).Value));

            // 4 of 6 leave the line open, and the 2 still open are offered the next time.
            p.Ui(() => ((NumericUpDown)p.Find("txtMenge")).Value = 4);
            p.Key(Keys.Enter);
            p.WaitForStep<WsPositionen>();
            // After a partial pick the service does not mark the line as picked.
            Assert.False(p.Ruest().GetAuftragPosInfo("A-1001||1").IsGeruestet);
            p.Choose("lsvPositionen", "1");
            p.Key(Keys.Enter);
            p.WaitForStep<WsPositionPick>();
            p.Scan("4001234000017");
            ProgramFixture.WaitFor(() => p.Shows("txtMenge"));
            Assert.Equal(2m, p.Ui(() => ((NumericUpDown)p.Find("txtMenge")).Value));

            // Enter on the remaining 2 completes the line. It is marked picked, drops out of the
            // open list and comes back with X under F2.
            p.Key(Keys.Enter);
            p.WaitForStep<WsPositionen>();
            Assert.True(p.Ruest().GetAuftragPosInfo("A-1001||1").IsGeruestet);
            Assert.DoesNotContain("1|Milch 1l|", p.Rows("lsvPositionen"));
            p.Key(Keys.F2);
            ProgramFixture.WaitFor(() => p.Rows("lsvPositionen").Contains("1|Milch 1l|X"));
        }

        [Fact]
        public void J09_PickCountedArticle_WithoutBarcodeQuantityAtOnce()
        {
            p.OpenPosition("N1", "Gasthaus Adler", "2");
            // Position 2 has no barcode, so the step says so and offers the quantity at once, and
            // Enter saves it.
            Assert.Equal("Kein Barcode", p.TextOf("lblFehler"));
            Assert.True(p.Shows("txtMenge"));
            p.Key(Keys.Enter);
            p.WaitForStep<WsPositionen>();
            Assert.True(p.Ruest().GetAuftragPosInfo("A-1001||2").IsGeruestet);
        }

        [Fact]
        public void J10_WeightLabels_NotEnoughOrOutOfRangeKeepScanning()
        {
            p.OpenPosition("N1", "Gasthaus Adler", "3");
            // Position 3 takes two weight labels, and their weights add up: 1.2 kg first, then 1.2
            // + 2.5 = 3.7 kg, with the count shown as "n/2".
            p.Scan("2912345012008");
            ProgramFixture.WaitFor(() => p.TextOf("lblMenge") == "1/2");
            // ToString uses the current culture, so the expected text follows the decimal
            // separator the program shows.
            Assert.Equal(1.2m.ToString("0.000") + " kg", p.TextOf("lblGewicht"));
            p.Scan("2912345025007");
            ProgramFixture.WaitFor(() => p.TextOf("lblMenge") == "2/2");
            Assert.Equal(3.7m.ToString("0.000") + " kg", p.TextOf("lblGewicht"));
            Control gewicht = p.Find("lblGewicht");
            // Both labels are in, but 3.7 kg is outside the position's range. The weight turns
            // red, the step keeps waiting for labels and nothing is saved.
            Assert.Equal(System.Drawing.Color.Red, p.Ui(() => gewicht.ForeColor));
            Assert.Equal("WsPositionPick", p.Step);
            Assert.False(p.Ruest().GetAuftragPosInfo("A-1001||3").IsGeruestet);
        }

        [Fact]
        public void J10_WeightLabels_SummedInRangeSaveWeightAndEscapeGoesToMenu()
        {
            p.OpenPosition("N1", "Gasthaus Adler", "3");
            p.WithoutRuestService(() =>
            {
                // The two labels give 1.2 + 0.9 = 2.1 kg, which is in range. Without the service
                // the step still moves on to the scanning page but reports the weight as not
                // saved.
                p.Scan("2912345012008");
                p.Scan("2912345009005");
                p.WaitForStep<WsMengenerfassung>();
                Assert.Equal("Gewicht nicht gespeichert", p.TextOf("lblLastMsg"));
            });

            // Since nothing was saved, position 3 opens again, and the same two labels now save
            // 2.1 kg.
            p.OpenPosition("N1", "Gasthaus Adler", "3");
            p.Scan("2912345012008");
            p.Scan("2912345009005");
            p.WaitForStep<WsMengenerfassung>();
            Assert.Equal("Gewicht gespeichert", p.TextOf("lblLastMsg"));
            Assert.Equal(2.1m, p.Ruest().GetAuftragPosInfo("A-1001||3").GewichtKg);

            p.OpenPosition("N1", "Gasthaus Adler", "4");
            p.Scan("]C10104012345678901" + "15271231" + "3103001250" + "10LOT42");
            p.WaitForStep<WsMengenerfassung>();
            Assert.Equal(1.25m, p.Ruest().GetAuftragPosInfo("A-1001||4").GewichtKg);

            // The step before the scanning page is the scale, more than 3 steps back: the menu follows.
            p.Key(Keys.Escape);
            p.WaitForStep<WsMenu>();
        }

        [Fact]
        public void J11_ManualWeight_TooSmallOrOutOfRangeRefusedElseSaved()
        {
            p.OpenPosition("N1", "Gasthaus Adler", "5");
            // F2 on a weighed position opens the panel for typing the weight by hand.
            p.Key(Keys.F2);
            ProgramFixture.WaitFor(() => p.Shows("pnlEditGewicht"));

            // Kilograms and grams are typed separately. 0 kg 0 g is too small, 1 kg 600 g = 1.6 kg
            // is out of range, and 1 kg 250 g = 1.25 kg is saved and leaves the step.
            Assert.Equal("Gewicht zu klein!", enterWeight("0", "0"));
            Assert.Equal("Gewicht nicht in Waagebereich!", enterWeight("1", "600"));
            Assert.Null(enterWeight("1", "250"));
            p.WaitForStep<WsPositionen>();
            Assert.Equal(1.25m, p.Ruest().GetAuftragPosInfo("A-1001||5").GewichtKg);
        }

        [Fact]
        public void J12_Scale_TakenOrNetOutOfRangeIsRefused()
        {
            // No last scale stored, as on a fresh install: nothing is preselected.
            Basic.Settings.Instance.WaageOid = string.Empty;
            ReturnSKeyErrorCode other = p.Waagen().UseWaageMitarbeiter("R-2", "MANDANT-1", "W-1");
            try
            {
                p.OpenPosition("S1", "Hotel Sonne", "1");
                p.Key(Keys.F1);
                p.WaitForStep<WsPositionWaage>();
                Assert.Equal(new[] { "1 - Waage Halle 1", "2 - Waage Halle 2" }, p.Rows("lsWaagen"));
                // With no stored scale, nothing is preselected in the list.
                Assert.Null(p.Current("lsWaagen"));
                p.Choose("lsWaagen", "1");
                p.Key(Keys.Enter);
                ProgramFixture.WaitFor(() => p.TextOf("lblWaageSelected") == "Waage besetzt");

                // 1.2 kg gross less 0.1 kg tare is above the range of 0.4 to 1 kg.
                p.Weigh(2, "1.2");
                p.Choose("lsWaagen", "2");
                p.Key(Keys.Enter);
                // The out-of-range weight is refused by a message box. The step stays, and the
                // position stays unpicked.
                Assert.Equal("Gewicht nicht in Waagebereich!", p.CloseMessageBox());
                Assert.Equal("WsPositionWaage", p.Step);
                Assert.False(p.Ruest().GetAuftragPosInfo("A-1002||1").IsGeruestet);

                // The scale service fails while the weight is read.
                p.Weigh(2, "0");
                p.Key(Keys.Enter);
                // Pointing the scale proxy at port 1 on localhost makes its calls fail with a
                // connection error.
                p.Ui(() => WizardMmgt.Instance.WaagenService.Url = "http://localhost:1/WaagenService/");
                Assert.StartsWith("Fehler bei Verbinden zum Server", p.CloseMessageBox());
                Assert.Equal("WsPositionWaage", p.Step);
            }
            finally
            {
                // The proxy URL is restored, R-2's session on W-1 is freed and scale 2 goes back
                // to 0 kg, so the next test starts with free, empty scales.
                p.Ui(() => WizardMmgt.Instance.WaagenService.Url = p.WaagenUrl);
                ErrorCodes fehler;
                bool specified;
                p.Waagen().FreeWaage(other.SessionKey, out fehler, out specified);
                p.Weigh(2, "0");
            }
        }

        [Fact]
        public void J12_Scale_WeightReadCheckedAndGrossSavedThenScaleFreed()
        {
            p.OpenPosition("S1", "Hotel Sonne", "1");
            p.Key(Keys.F1);
            p.WaitForStep<WsPositionWaage>();
            // Scale 2, chosen in the preceding test, is preselected from the stored setting.
            Assert.Equal("2 - Waage Halle 2", p.Current("lsWaagen"));
            // Scale 1 is still read when scale 2 is chosen: only scale 2 is weighed, and once.
            p.Choose("lsWaagen", "1");
            p.Key(Keys.Enter);
            ProgramFixture.WaitFor(() => p.TextOf("lblWaageSelected") == "Waage Halle 1");
            p.Choose("lsWaagen", "2");
            p.Key(Keys.Enter);
            ProgramFixture.WaitFor(() => p.TextOf("lblWaageSelected") == "Waage Halle 2");
            // Choosing a scale stores its Oid in the settings for the next time.
            Assert.Equal("W-2", Basic.Settings.Instance.WaageOid);

            // 0.85 kg on scale 2 is in range, so the step saves it and moves on to the scanning
            // page.
            p.Weigh(2, "0.85");
            p.WaitForStep<WsMengenerfassung>();
            Assert.Equal("Gewicht gespeichert", p.TextOf("lblLastMsg"));
            Assert.Equal(0.85m, p.Ruest().GetAuftragPosInfo("A-1002||1").GewichtKg);
            // ServiceLog is split into lines, and exactly one of them must start with the save of
            // A-1002||1.
            Assert.Single(p.ServiceLog.Split('\n'), l => l.StartsWith("Position A-1002||1 gespeichert"));
            Assert.Equal(1, p.Ui(() => Application.OpenForms.Count));
            Assert.Equal(ErrorCodes.OK, p.Waagen().UseWaageMitarbeiter("R-2", "MANDANT-1", "W-1").Fehlercode);
            Assert.Equal(ErrorCodes.OK, p.Waagen().UseWaageMitarbeiter("R-2", "MANDANT-1", "W-2").Fehlercode);
        }

        [Fact]
        public void J13_ScanningPage_LabelsOpenPositionOrShowAnswer()
        {
            p.Login(1);
            p.StartProcess("Mengenerfassung");
            p.WaitForStep<WsMengenerfassung>();
            // An order label, "vr" followed by the order number, shows order, customer and picker.
            // An unknown label says so, and a position Oid opens that position.
            p.Scan("vr1001");
            ProgramFixture.WaitFor(() => p.TextOf("lblLastMsg") == "Auftrag 1001 Gasthaus Adler: Meier");
            p.Scan("4711");
            ProgramFixture.WaitFor(() => p.TextOf("lblLastMsg") == "Barcode unbekannt");
            p.Scan("A-1101||1");
            p.WaitForStep<WsPositionPick>();
            Assert.Equal("4711", p.TextOf("lblArtikelNr"));
            Assert.Equal("1101 - Café Linde", p.TextOf("lblAuftrag"));
        }

        [Fact]
        public void J13_ScanningPage_WithoutScannerDemoPosOidElseError()
        {
            p.Login(1);
            p.Ui(() => WizardMmgt.Instance.ScanApi.TermReader());
            Environment.SetEnvironmentVariable("DALVORIO_SCANNER", "/nonexistent/scanner");
            try
            {
                p.StartProcess("Mengenerfassung");
                Assert.Equal("Fehler: Barcodeleser nicht gestartet.", p.CloseMessageBox());
                p.WaitForStep<WsMenu>();

                // With a DemoPosOid set, the same start without a scanner opens that position,
                // A-1001||2 with article 4720.
                Basic.Settings.Instance.DemoPosOid = "A-1001||2";
                p.StartProcess("Mengenerfassung");
                p.WaitForStep<WsPositionPick>();
                Assert.Equal("4720", p.TextOf("lblArtikelNr"));
            }
            finally
            {
                // The demo position is cleared and NewScanner is called so that later tests can
                // scan again.
                Basic.Settings.Instance.DemoPosOid = string.Empty;
                p.NewScanner();
            }
        }

        [Fact]
        public void J14_StockCount_BarcodeShowsRecordEnterSavesCorrection()
        {
            p.Login(1);
            p.StartProcess("Inventur");
            p.WaitForStep<WsInventar>();
            // An unknown label comes first, then a known one. The second shows its article and a
            // count of 30 and offers the correction field.
            p.Scan("0000000000000");
            p.Scan("4001234000024");
            ProgramFixture.WaitFor(() => p.TextOf("lblArtikelText") == "Mehl 1kg");
            Assert.Equal("30", p.TextOf("lblAnzGeb"));
            Assert.True(p.Shows("txtAnzGeb"));

            // Enter saves 2 as the correction, and the service returns it for that barcode.
            p.Ui(() => ((NumericUpDown)p.Find("txtAnzGeb")).Value = 2);
            p.Key(Keys.Enter);
            ProgramFixture.WaitFor(() => p.Shows("lblSaved"));
            Assert.Equal("Gespeichert", p.TextOf("lblSaved"));
            Assert.Equal(2, p.Ruest().GetInventarInfo("4001234000024", "").AnzGebindeKorrektur);

            // Without the service the same Enter shows "Fehler" in the saved label.
            p.WithoutRuestService(() =>
            {
                p.Key(Keys.Enter);
                ProgramFixture.WaitFor(() => p.TextOf("lblSaved") == "Fehler");
            });
        }

        [Fact]
        public void J14_StockCount_UnknownBarcodeHidesCorrection()
        {
            p.Login(1);
            p.StartProcess("Inventur");
            p.WaitForStep<WsInventar>();
            p.Scan("4001234000017");
            ProgramFixture.WaitFor(() => p.Shows("txtAnzGeb"));
            // After a known article, an unknown label hides the correction field and shows
            // "Barcode unbekannt".
            p.Scan("0000000000000");
            ProgramFixture.WaitFor(() => !p.Shows("txtAnzGeb"));
            Assert.Equal("Barcode unbekannt", p.TextOf("lblArtikelText"));

            // A stored correction beyond the spinner's range: Enter saves nothing, least of all
            // to the position shown before.
            p.Scan("4001234000017");
            ProgramFixture.WaitFor(() => p.Shows("txtAnzGeb"));
            // 7 is typed for 4001234000017 but not saved. Then Mehl's stored correction is set to
            // 1500 through the service as picker R-1, and Mehl is scanned.
            p.Ui(() => ((NumericUpDown)p.Find("txtAnzGeb")).Value = 7);
            RuestService.InventarInfo mehl = p.Ruest().GetInventarInfo("4001234000024", "");
            mehl.AnzGebindeKorrektur = 1500;
            bool saved, specified;
            p.Ruest().SaveInventarInfo(mehl, "R-1", out saved, out specified);
            p.Scan("4001234000024");
            ProgramFixture.WaitFor(() => p.TextOf("lblArtikelText") == "Mehl 1kg");
            p.Key(Keys.Enter);
            Assert.False(p.Shows("lblSaved"));
            // No saved label appears, and 4001234000017 keeps its correction of 0.
            Assert.Equal(0, p.Ruest().GetInventarInfo("4001234000017", "").AnzGebindeKorrektur);
        }

        [Fact]
        public void J15_Keys_MappedAsFrmStartDoes()
        {
            p.OpenOrder("N1", "Metzgerei Berg");
            string[] offen = { "|Keine Positionen vorhanden" };
            string[] alle = { "1|Milch 1l|X" };
            // F2 and F13 list all positions, while F1 and F12 list only the open ones. The keys
            // alternate so that each one changes the list and WaitFor can see the change.
            foreach (var key in new[] { Tuple.Create(Keys.F2, alle), Tuple.Create(Keys.F1, offen), Tuple.Create(Keys.F13, alle), Tuple.Create(Keys.F12, offen) })
            {
                p.Key(key.Item1);
                ProgramFixture.WaitFor(() => p.Rows("lsvPositionen").SequenceEqual(key.Item2), key.Item1.ToString());
            }
            // Escape and Enter still move between orders and positions afterwards.
            p.Key(Keys.Escape);
            p.WaitForStep<WsAuftraege>();
            p.Choose("lsvAuftraege", "Metzgerei Berg");
            p.Key(Keys.Enter);
            p.WaitForStep<WsPositionen>();
        }

        [Fact]
        public void J16_Exit_F4ClosesAndReleasesReaderAndProxies()
        {
            p.Login(1);
            p.StartProcess("Inventur");
            p.WaitForStep<WsInventar>();
            Assert.NotNull(WizardMmgt.Instance.ScanApi.Reader);

            // F4 ends the program, after which the reader and both service proxies are null.
            p.Key(Keys.F4);
            ProgramFixture.WaitFor(() => !p.Running);
            Assert.Null(WizardMmgt.Instance.ScanApi.Reader);
            Assert.Null(WizardMmgt.Instance.RuestService);
            Assert.Null(WizardMmgt.Instance.WaagenService);
        }

        /// <summary>
        /// Types kg, Enter, grams, Enter; the message shown, or null when the step was left.
        /// </summary>
        private string enterWeight(string kg, string g)
        {
            // Each field is typed only once it has focus, and Enter on the kg field moves the
            // focus to the grams field.
            ProgramFixture.WaitFor(() => p.HasFocus("txtGewichtKg"));
            p.Type("txtGewichtKg", kg);
            p.Key(Keys.Enter);
            ProgramFixture.WaitFor(() => p.HasFocus("txtGewichtGr"));
            p.Type("txtGewichtGr", g);
            p.Key(Keys.Enter);
            // A refusal shows a message box as a second open form, while a saved weight leaves
            // WsPositionPick. Either ends the wait, and the message is read by closing the box.
            ProgramFixture.WaitFor(() => p.Step != "WsPositionPick" || p.Ui(() => Application.OpenForms.Count) > 1);
            return p.Step == "WsPositionPick" ? p.CloseMessageBox() : null;
        }
    }
}
