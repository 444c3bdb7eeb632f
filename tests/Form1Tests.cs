/*
 * Tests drive the editor window through its private fields, found by reflection, against a small
 * ROM image written to a temporary file. OpenRom builds the image from the Reads table: each
 * pattern field's bytes go at the start of its own 256-byte block, and the expected value sits at
 * the pattern's offset. Address gives the same position, so tests can compare the hex text in each
 * address box. A timer started in the constructor records the caption of every other open window
 * and closes it, so tests can click buttons that show modal boxes and then check which captions
 * appeared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZAMN_Genesis_Editor.Tests
{
    public class Form1Tests : IDisposable
    {
        // Each value a button reads: its pattern field, its offset from the match, its control and
        // address box, and what the test image holds there (a big-endian word where above 255).
        private static readonly (string button, string pattern, int offset, string control, string box, int value)[] Reads =
        {
            ("showROMlastBtn", "invTimer", -3, "lastInvNUD", "invWhenHit14TxtBox", 0x0258),
            ("showROMlastBtn", "contHealth", 24, "lastInvDieNUD", "invWhenDie15TxtBox", 0x0321),
            ("showROMlastBtn", "shoeTimer", -2, "lastShoesNUD", "lastSpeedShoes16TxtBox", 0x0412),
            ("showROMlastBtn", "monsterTimer", -2, "lastMonsterNUD", "lastMonster17TxtBox", 0x0503),
            ("showROMlastBtn", "ghostTimer", -2, "lastGhostNUD", "lastGhost18TxtBox", 0x06F4),
            ("showROMhpBtn", "hpWerewolf", 24, "hpWerewolfNUD", "hpWereWolf27TxtBox", 201),
            ("showROMhpBtn", "hpPurpleAnt", 13, "hpPurpleAntNUD", "hpPurpleAnt28TxtBox", 202),
            ("showROMhpBtn", "hpSnakeoid", -1, "hpSnakeoidNUD", "hpSnakeoid29TxtBox", 203),
            ("showROMhpBtn", "hpGiantBabyPattern", -7, "hpGiantBabyNUD", "hpGiantBaby30TxtBox", 204),
            ("showROMpickupsBtn", "pickupBaseAddr", 4, "pickupSquirtgunAmmoNUD", "pickupSquirtgun19TxtBox", 0x0111),
            ("showROMpickupsBtn", "pickupBaseAddr", 14, "pickupBazookaAmmoNUD", "pickupBazooka20TxtBox", 0x0122),
            ("showROMpickupsBtn", "pickupBaseAddr", 119, "pickupHealthKitNUD", "pickupFirstAid21TxtBox", 150),
            ("showROMpickupsBtn", "pickupBaseAddr", 105, "pickupKeysNUD", "pickupKeys22TxtBox", 151),
            ("showROMpickupsBtn", "pickupBaseAddr", 16, "pickupSodaCansNUD", "pickupSodaCans23TxtBox", 0x0133),
            ("showROMpickupsBtn", "pickupBaseAddr", 24, "pickupDishesNUD", "pickupDishes24TxtBox", 0x0144),
            ("showROMpickupsBtn", "pickupBaseAddr", 10, "pickupWeedEaterNUD", "pickupWeedEater25TxtBox", 0x0155),
            ("showROMpickupsBtn", "pickupBaseAddr", 6, "pickupFireExtNUD", "pickupFireExt26TxtBox", 0x0166),
            ("showROMbosshpBtn", "hpBossSpider1", -1, "hpBossSpider1NUD", "hpBossSpiderStart31TxtBox", 211),
            ("showROMbosshpBtn", "hpBossSpider2", 11, "hpBossSpider2NUD", "hpBossSpiderMiddle32TxtBox", 212),
            ("showROMbosshpBtn", "hpBossSpider2", 23, "hpBossSpider3NUD", "hpBossSpiderFinal33TxtBox", 213),
            ("showROMbosshpBtn", "hpBossSpider2", 43, "hpAdditionalDamageNUD", "hpBossSpiderAssist34TxtBox", 214),
            ("showROMbosshpBtn", "hpBossHead1", 9, "hpBossHead1NUD", "hpBossHeadStart35TxtBox", 215),
            ("showROMbosshpBtn", "hpBossHead2", 8, "hpBossHead2NUD", "hpBossHeadFinal36TxtBox", 216),
            ("showROMmiscBtn", "music", 5, "musicNUD", "music38TxtBox", 121),
            ("showROMmiscBtn", "pointsRescued", 59, "pointsRescuedNUD", "pointsRescued37TxtBox", 0x01F4),
            ("showROMmiscOptionsBtn", "playMonsterPattern", 11, "playMonsterChkBox", "playMonsterTxtBox", 0x52),
            ("showROMmiscOptionsBtn", "levelSelectPattern2", 105, "levelSelectChkBox", "levelSelect4TxtBox", 0x4E),
            ("showROMmiscOptionsBtn", "zombiesIgnorePattern", -13, "zombiesIgnoreChkBox", "zombiesIgnoreTxtBox", 0x4E),
            ("showROMmiscOptionsBtn", "walkFasterPattern", -10, "walkFasterChkBox", "walkFasterTxtBox", 0x60),
            ("showROMmiscOptionsBtn", "noKickbackPattern", -4, "noKickBazookaChkBox", "noKickbackTxtBox", 0x60),
            ("showROMmiscOptionsBtn", "invNeighborsPattern", -3, "invNeighborsChkBox", "invNeighborsTxtBox", 0x4E),
        };

        /// <summary>
        /// A pattern's index in this list picks its block, so reordering Reads moves every address.
        /// Duplicates such as pickupBaseAddr share one block.
        /// </summary>
        private static readonly List<string> Patterns = Reads.Select(r => r.pattern).Distinct().ToList();

        /// <summary>
        /// The dump file is expected next to the executable. The no-ROM test deletes it first so
        /// that its absence proves nothing was written.
        /// </summary>
        private static readonly string DumpPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ZAMN Genesis AddressList.txt");

        private readonly Form1 form = new Form1();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it can act while a click handler is
        /// waiting inside a modal loop.
        /// </summary>
        private readonly Timer boxCloser = new Timer { Interval = 50 };
        private readonly List<string> boxes = new List<string>();
        private readonly string rom = Path.GetTempFileName();

        public Form1Tests()
        {
            // Message boxes and the file dialog are modal: record the caption of each and close it, so
            // the click returns.
            boxCloser.Tick += (sender, e) =>
            {
                // ToList copies the open windows first, because closing a form while enumerating
                // OpenForms would change the collection during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    boxes.Add(box.Text);
                    box.Close();
                }
            };
            boxCloser.Start();
            form.Show();
        }

        public void Dispose()
        {
            boxCloser.Dispose();
            form.Dispose();
            // Removes the temporary image that every test creates, whether or not it opened it.
            File.Delete(rom);
        }

        private T Get<T>(string name)
        {
            // Reads a private instance field by name. A misspelt name makes GetField return null,
            // so the test fails with a NullReferenceException.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static int Address((string button, string pattern, int offset, string control, string box, int value) read)
        {
            // Block 0 stays free so that negative offsets land before the first pattern. For
            // example, invTimer has index 0 and offset -3, giving 256 - 3 = 253, which shows as
            // "FD". contHealth has index 1 and offset 24, giving 536, which shows as "218".
            return 256 * (1 + Patterns.IndexOf(read.pattern)) + read.offset;
        }

        /// <summary>
        /// Writes an image with every pattern but the missing one, and opens it as the open button would.
        /// With optionsOn false, each option byte is one that the options read takes for OFF.
        /// </summary>
        private void OpenRom(string missing = null, bool optionsOn = true)
        {
            // One block for each pattern, plus block 0 and a final block, so offsets up to 255
            // past the last pattern still fit.
            byte[] image = new byte[256 * (2 + Patterns.Count)];
            foreach (var read in Reads.Where(r => r.pattern != missing))
            {
                // The pattern is placed at its block start, which is the address minus the offset.
                Get<byte[]>(read.pattern).CopyTo(image, Address(read) - read.offset);
                // Flipping bit 0x10 turns each option byte into its OFF form, for example 0x52
                // becomes 0x42 and 0x4E becomes 0x5E.
                int value = read.control.EndsWith("ChkBox") && !optionsOn ? read.value ^ 0x10 : read.value;
                if (value > 255)
                {
                    // Values above 255 are stored big-endian, so 0x0258 becomes the bytes 0x02
                    // then 0x58.
                    image[Address(read)] = (byte)(value >> 8);
                    image[Address(read) + 1] = (byte)value;
                }
                else
                {
                    image[Address(read)] = (byte)value;
                }
            }
            File.WriteAllBytes(rom, image);
            // Both the dialog's file name and the path box are set, standing in for a completed
            // Open click without showing the dialog.
            Get<OpenFileDialog>("ofd").FileName = rom;
            Get<TextBox>("romPathTxtBox").Text = rom;
        }

        private void Click(string button)
        {
            // PerformClick raises Click without the mouse. For a checkbox it would not toggle the
            // box, which is why UserClick exists.
            Get<Button>(button).PerformClick();
        }

        private void UserClick(CheckBox box)
        {
            // What a mouse click does: toggle the box, then raise Click.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void OpenShowsTheFileDialogAndCancelKeepsThePath()
        {
            // A marker path shows that cancelling the dialog leaves the box unchanged. The timer
            // closes the dialog, which counts as a cancel.
            Get<TextBox>("romPathTxtBox").Text = "kept";
            Click("openBtn");
            Assert.Equal(new[] { "Open" }, boxes);
            Assert.Equal("kept", Get<TextBox>("romPathTxtBox").Text);
        }

        [Theory]
        [InlineData("showROMlastBtn")]
        [InlineData("showROMhpBtn")]
        [InlineData("showROMpickupsBtn")]
        [InlineData("showROMbosshpBtn")]
        [InlineData("showROMmiscBtn")]
        public void ShowRomValuesReadsEveryValueAndItsAddress(string button)
        {
            OpenRom();
            Click(button);
            foreach (var read in Reads.Where(r => r.button == button))
            {
                Assert.Equal(read.value, Get<NumericUpDown>(read.control).Value);
                // The address box must hold the uppercase hex position with no leading zeros.
                Assert.Equal(Address(read).ToString("X"), Get<TextBox>(read.box).Text);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void OptionsReadChecksTheBoxesWhoseBytesAreOn(bool optionsOn)
        {
            OpenRom(optionsOn: optionsOn);
            Click("showROMmiscOptionsBtn");
            foreach (var read in Reads.Where(r => r.button == "showROMmiscOptionsBtn"))
            {
                // All six options share one expected state, since OpenRom writes every option byte
                // either ON or OFF together.
                Assert.Equal(optionsOn, Get<CheckBox>(read.control).Checked);
                Assert.Equal(Address(read).ToString("X"), Get<TextBox>(read.box).Text);
            }
            // Reading options from the ROM must not raise the notes that a user click shows.
            Assert.Empty(boxes);
        }

        [Fact]
        public void MissingPatternStopsTheReadWithLaterValuesUntouched()
        {
            // Both values start at 7 so that an untouched control stands out from one read from
            // the image, where ghostTimer would give 0x06F4.
            Get<NumericUpDown>("lastShoesNUD").Value = 7;
            Get<NumericUpDown>("lastGhostNUD").Value = 7;
            OpenRom(missing: "shoeTimer");
            Click("showROMlastBtn");
            // contHealth is read before the missing shoeTimer, so its value still arrives. Shoes
            // and everything after them keep their old values, and the ghost address box stays
            // empty.
            Assert.Equal(0x0321, Get<NumericUpDown>("lastInvDieNUD").Value);
            Assert.Equal(7, Get<NumericUpDown>("lastShoesNUD").Value);
            Assert.Equal(7, Get<NumericUpDown>("lastGhostNUD").Value);
            Assert.Equal("", Get<TextBox>("lastGhost18TxtBox").Text);
        }

        [Fact]
        public void WithNoRomOpenEveryReadAndTheDumpShowItsNoteOnly()
        {
            File.Delete(DumpPath);
            string[] buttons = { "showROMlastBtn", "showROMhpBtn", "showROMpickupsBtn", "showROMbosshpBtn", "showROMmiscBtn", "showROMmiscOptionsBtn", "dumpBtn" };
            foreach (string button in buttons)
            {
                Click(button);
            }
            // Each of the six reads shows an "Error" box, and the dump shows one "Important!" box,
            // in click order.
            Assert.Equal(new[] { "Error", "Error", "Error", "Error", "Error", "Error", "Important!" }, boxes);
            Assert.False(File.Exists(DumpPath));
        }

        [Fact]
        public void DumpWritesThePathRegionAddressesAndValuesOnScreen()
        {
            OpenRom();
            Click("showROMmiscOptionsBtn");
            Click("showROMlastBtn");
            // Changing the value after reading checks that the dump writes the on-screen 777, not
            // the ROM's 0x0258 (600).
            Get<NumericUpDown>("lastInvNUD").Value = 777;
            Click("dumpBtn");
            string dump = File.ReadAllText(DumpPath);
            Assert.Contains("Game: " + rom, dump);
            Assert.Contains("ROM region: USA", dump);
            // "#14" is the row number carried in the name of the address box invWhenHit14TxtBox.
            // The address comes from Reads[0], the invTimer entry.
            Assert.Contains("#14 " + Address(Reads[0]).ToString("X") + "  Value: 777  How long", dump);
            // Reads[25] is playMonsterPattern. "ON" is padded to the same width as "OFF", hence
            // the three spaces.
            Assert.Contains("#39 " + Address(Reads[25]).ToString("X") + "  Value: ON   Play as the monster", dump);
            Assert.Contains("Value: ON   Level select in Option menu, part 1 (ON = 0xFC8C, OFF = 0xFCD4).", dump);
            // Exactly one box appears across this whole first half, and the test does not check
            // its caption.
            Assert.Single(boxes);

            OpenRom(optionsOn: false);
            Click("showROMmiscOptionsBtn");
            // The region checkbox decides only the "ROM region" line here, and the same temporary
            // path is reused for the second image.
            Get<CheckBox>("europeanChkBox").Checked = true;
            Click("dumpBtn");
            dump = File.ReadAllText(DumpPath);
            Assert.Contains("ROM region: Europe", dump);
            Assert.Contains("Value: OFF  Play as the monster", dump);
            Assert.Contains("Value: OFF  Level select in Option menu, part 2 (ON = 0xFA30, OFF = 0xFCF4).", dump);
        }

        [Fact]
        public void SameHealthBoxKeepsTheThreeHealthValuesInStep()
        {
            NumericUpDown[] health = { Get<NumericUpDown>("startingHealthNUD"), Get<NumericUpDown>("contHealthNUD"), Get<NumericUpDown>("restoredHealthNUD") };
            health[0].Value = 40;
            health[1].Value = 5;
            // While the box is unchecked the three values move independently, so restored health
            // stays at 0.
            Assert.Equal(new decimal[] { 40, 5, 0 }, health.Select(h => h.Value));
            Get<CheckBox>("setSameHealthChkBox").Checked = true;
            // Checking the box copies starting health into the other two values.
            Assert.Equal(new decimal[] { 40, 40, 40 }, health.Select(h => h.Value));
            health[1].Value = 12;
            // Once linked, a change to any one of the three values updates all three.
            Assert.Equal(new decimal[] { 12, 12, 12 }, health.Select(h => h.Value));
            health[2].Value = 20;
            Assert.Equal(new decimal[] { 20, 20, 20 }, health.Select(h => h.Value));
            Get<CheckBox>("setSameHealthChkBox").Checked = false;
            health[2].Value = 9;
            // Unchecking the box breaks the link, so only restored health changes.
            Assert.Equal(new decimal[] { 20, 20, 9 }, health.Select(h => h.Value));
        }

        [Fact]
        public void NotesShowWhenTheUserTurnsAnOptionOn()
        {
            Click("bossHPinfoBtn");
            Assert.Equal(new[] { "Boss HP Information..." }, boxes);
            boxes.Clear();
            foreach (string option in new[] { "levelSelectChkBox", "playMonsterChkBox", "zombiesIgnoreChkBox" })
            {
                UserClick(Get<CheckBox>(option));
                Assert.True(Get<CheckBox>(option).Checked);
                // The second click turns the option off again. Only three notes appear, so turning
                // an option off shows none.
                UserClick(Get<CheckBox>(option));
            }
            Assert.Equal(new[] { "Important!", "Important!", "Important!" }, boxes);
        }

        [Fact]
        public void CloseClosesTheWindow()
        {
            Click("closeBtn");
            // The close button disposes the form, and Dispose later disposes it again.
            Assert.True(form.IsDisposed);
        }
    }
}
