using System;
using System.IO;
using System.Windows.Forms;

namespace ZAMN_Genesis_Editor
{
    public partial class Form1 : Form
    {
        // Search patterns: each handler finds its value at a fixed offset from where one of these
        // occurs in the ROM.
        private byte[] invTimer = { 0x33, 0xFC, 0x4A, 0x6D };
        private byte[] contHealth = { 0x31, 0x7C, 0x4B, 0x70 };
        private byte[] shoeTimer = { 0x0C, 0x6D, 0x4C, 0x71 };
        private byte[] monsterTimer = { 0x0C, 0x6E, 0x4D, 0x72 };
        private byte[] ghostTimer = { 0x0C, 0x6F, 0x4E, 0x73 };
        private byte[] hpWerewolf = { 0x1B, 0x7C, 0x57, 0x31 };
        private byte[] hpPurpleAnt = { 0x1B, 0x7D, 0x41, 0x32 };
        private byte[] hpSnakeoid = { 0x1B, 0x7E, 0x53, 0x33 };
        private byte[] hpGiantBabyPattern = { 0x1B, 0x7F, 0x47, 0x34 };
        private byte[] pickupBaseAddr = { 0x50, 0x49, 0x43, 0x4B };
        private byte[] hpBossSpider1 = { 0x13, 0xFC, 0x53, 0x01 };
        private byte[] hpBossSpider2 = { 0x13, 0xFC, 0x53, 0x02 };
        private byte[] hpBossHead1 = { 0x13, 0xFC, 0x48, 0x01 };
        private byte[] hpBossHead2 = { 0x13, 0xFC, 0x48, 0x02 };
        private byte[] music = { 0x4D, 0x55, 0x53, 0x43 };
        private byte[] pointsRescued = { 0x06, 0xB9, 0x52, 0x45 };
        private byte[] playMonsterPattern = { 0x4F, 0x50, 0x54, 0x01 };
        private byte[] levelSelectPattern2 = { 0x4F, 0x50, 0x54, 0x02 };
        private byte[] zombiesIgnorePattern = { 0x4F, 0x50, 0x54, 0x03 };
        private byte[] walkFasterPattern = { 0x4F, 0x50, 0x54, 0x04 };
        private byte[] noKickbackPattern = { 0x4F, 0x50, 0x54, 0x05 };
        private byte[] invNeighborsPattern = { 0x4F, 0x50, 0x54, 0x06 };

        // The option bytes kept by the last options read, and the words the dump prints.
        private byte playMonsterVar, levelSelectVar, zombiesIgnoreVar, walkFast, noKick, invNeighbor;
        private string regionValue, playMonsterValue, levelSelectRegion1Value, levelSelectRegion2Value, levelSelectValue,
            zombiesIgnoreValue, walkFastValue, noKickbackValue, invNeighborsValue;

        public Form1()
        {
            InitializeComponent();
        }

        private void openBtn_Click(object sender, EventArgs e)
        {
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                romPathTxtBox.Text = ofd.FileName;
            }
        }

        private void showROMlastBtn_Click(object sender, EventArgs e)
        {
            // The guard only checks that romPathTxtBox is not empty; the file actually read is
            // ofd.FileName.
            if (String.IsNullOrEmpty(romPathTxtBox.Text))
            {
                MessageBox.Show("Open your ZAMN ROM first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Two views of the same file are open here: gameFile is searched in memory and b reads
            // the value at the offset found. Both use ofd.FileName, so an offset taken from
            // gameFile is valid for b.
            using (BinaryReader b = new BinaryReader(File.OpenRead(ofd.FileName)))
            {
                byte[] gameFile = File.ReadAllBytes(ofd.FileName);
                int pos = 0;

                // A return leaves the whole handler, so controls filled by earlier steps keep their
                // new values and later ones keep their old values.
                // Every search starts again at offset 0, so each pattern is looked up over the
                // whole image, independent of the searches before it.
                pos = 0;
                pos = PatternAt(gameFile, invTimer, pos);
                // A negative result means the pattern was not found, and every read after this
                // point is skipped.
                if (pos < 0)
                { return; }
                // Offsets are relative to the start of the match and may be negative, reading
                // bytes that sit before the pattern. Here the word starts 3 bytes before the
                // match.
                b.BaseStream.Position = pos - 3;
                invWhenHit14TxtBox.Text = b.BaseStream.Position.ToString("X");
                // BinaryReader reads the two bytes low byte first, so bytes 01 2C come back as
                // 0x2C01. ReverseBytes16 is applied to that result before it reaches the
                // control, for every 16-bit field in these handlers.
                lastInvNUD.Value = ReverseBytes16(b.ReadUInt16());

                pos = 0;
                pos = PatternAt(gameFile, contHealth, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 24;
                invWhenDie15TxtBox.Text = b.BaseStream.Position.ToString("X");
                lastInvDieNUD.Value = ReverseBytes16(b.ReadUInt16());

                pos = 0;
                pos = PatternAt(gameFile, shoeTimer, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos - 2;
                lastSpeedShoes16TxtBox.Text = b.BaseStream.Position.ToString("X");
                lastShoesNUD.Value = ReverseBytes16(b.ReadUInt16());

                pos = 0;
                pos = PatternAt(gameFile, monsterTimer, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos - 2;
                lastMonster17TxtBox.Text = b.BaseStream.Position.ToString("X");
                lastMonsterNUD.Value = ReverseBytes16(b.ReadUInt16());

                pos = 0;
                pos = PatternAt(gameFile, ghostTimer, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos - 2;
                lastGhost18TxtBox.Text = b.BaseStream.Position.ToString("X");
                lastGhostNUD.Value = ReverseBytes16(b.ReadUInt16());
            }
        }

        private void showROMhpBtn_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(romPathTxtBox.Text))
            {
                MessageBox.Show("Open your ZAMN ROM first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (BinaryReader b = new BinaryReader(File.OpenRead(ofd.FileName)))
            {
                byte[] gameFile = File.ReadAllBytes(ofd.FileName);
                int pos = 0;

                pos = 0;
                pos = PatternAt(gameFile, hpWerewolf, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 24;
                hpWereWolf27TxtBox.Text = b.BaseStream.Position.ToString("X");
                // Enemy hit points are single bytes, so no byte swap is needed.
                hpWerewolfNUD.Value = b.ReadByte();

                pos = 0;
                pos = PatternAt(gameFile, hpPurpleAnt, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 13;
                hpPurpleAnt28TxtBox.Text = b.BaseStream.Position.ToString("X");
                hpPurpleAntNUD.Value = b.ReadByte();

                pos = 0;
                pos = PatternAt(gameFile, hpSnakeoid, pos);
                if (pos < 0)
                { return; }
                // The HP byte sits just before the match. A match at offset 0 would make the
                // position negative.
                b.BaseStream.Position = pos - 1;
                hpSnakeoid29TxtBox.Text = b.BaseStream.Position.ToString("X");
                hpSnakeoidNUD.Value = b.ReadByte();

                pos = 0;
                pos = PatternAt(gameFile, hpGiantBabyPattern, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos - 7;
                hpGiantBaby30TxtBox.Text = b.BaseStream.Position.ToString("X");
                hpGiantBabyNUD.Value = b.ReadByte();
            }
        }

        private void showROMpickupsBtn_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(romPathTxtBox.Text))
            {
                MessageBox.Show("Open your ZAMN ROM first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (BinaryReader b = new BinaryReader(File.OpenRead(ofd.FileName)))
            {
                byte[] gameFile = File.ReadAllBytes(ofd.FileName);
                int pos = 0;

                pos = 0;
                // All pickup values sit at fixed distances from one pattern. Repeating the
                // search gives the same pos each time. Offsets used: squirtgun +4, fire
                // extinguisher +6, weed eater +10, bazooka +14, soda +16, dishes +24 (words),
                // keys +105 and first aid +119 (bytes).
                pos = PatternAt(gameFile, pickupBaseAddr, pos);
                if (pos < 0)
                { return; }
                // The squirtgun ammo word starts 4 bytes after the match.
                b.BaseStream.Position = pos + 4;
                pickupSquirtgun19TxtBox.Text = b.BaseStream.Position.ToString("X");
                pickupSquirtgunAmmoNUD.Value = ReverseBytes16(b.ReadUInt16());

                pos = 0;
                pos = PatternAt(gameFile, pickupBaseAddr, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 14;
                pickupBazooka20TxtBox.Text = b.BaseStream.Position.ToString("X");
                pickupBazookaAmmoNUD.Value = ReverseBytes16(b.ReadUInt16());

                pos = 0;
                pos = PatternAt(gameFile, pickupBaseAddr, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 119;
                pickupFirstAid21TxtBox.Text = b.BaseStream.Position.ToString("X");
                pickupHealthKitNUD.Value = b.ReadByte();

                pos = 0;
                pos = PatternAt(gameFile, pickupBaseAddr, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 105;
                pickupKeys22TxtBox.Text = b.BaseStream.Position.ToString("X");
                pickupKeysNUD.Value = b.ReadByte();

                pos = 0;
                pos = PatternAt(gameFile, pickupBaseAddr, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 16;
                pickupSodaCans23TxtBox.Text = b.BaseStream.Position.ToString("X");
                pickupSodaCansNUD.Value = ReverseBytes16(b.ReadUInt16());

                pos = 0;
                pos = PatternAt(gameFile, pickupBaseAddr, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 24;
                pickupDishes24TxtBox.Text = b.BaseStream.Position.ToString("X");
                pickupDishesNUD.Value = ReverseBytes16(b.ReadUInt16());

                pos = 0;
                pos = PatternAt(gameFile, pickupBaseAddr, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 10;
                pickupWeedEater25TxtBox.Text = b.BaseStream.Position.ToString("X");
                pickupWeedEaterNUD.Value = ReverseBytes16(b.ReadUInt16());

                pos = 0;
                pos = PatternAt(gameFile, pickupBaseAddr, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 6;
                pickupFireExt26TxtBox.Text = b.BaseStream.Position.ToString("X");
                pickupFireExtNUD.Value = ReverseBytes16(b.ReadUInt16());
            }
        }

        private void showROMbosshpBtn_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(romPathTxtBox.Text))
            {
                MessageBox.Show("Open your ZAMN ROM first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (BinaryReader b = new BinaryReader(File.OpenRead(ofd.FileName)))
            {
                byte[] gameFile = File.ReadAllBytes(ofd.FileName);
                int pos = 0;

                pos = 0;
                pos = PatternAt(gameFile, hpBossSpider1, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos - 1;
                hpBossSpiderStart31TxtBox.Text = b.BaseStream.Position.ToString("X");
                hpBossSpider1NUD.Value = b.ReadByte();

                pos = 0;
                // The middle HP, final HP and damage assist are all taken from the
                // hpBossSpider2 match, at +11, +23 and +43.
                pos = PatternAt(gameFile, hpBossSpider2, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 11;
                hpBossSpiderMiddle32TxtBox.Text = b.BaseStream.Position.ToString("X");
                hpBossSpider2NUD.Value = b.ReadByte();

                pos = 0;
                pos = PatternAt(gameFile, hpBossSpider2, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 23;
                hpBossSpiderFinal33TxtBox.Text = b.BaseStream.Position.ToString("X");
                hpBossSpider3NUD.Value = b.ReadByte();

                pos = 0;
                pos = PatternAt(gameFile, hpBossSpider2, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 43;
                hpBossSpiderAssist34TxtBox.Text = b.BaseStream.Position.ToString("X");
                hpAdditionalDamageNUD.Value = b.ReadByte();

                pos = 0;
                pos = PatternAt(gameFile, hpBossHead1, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 9;
                hpBossHeadStart35TxtBox.Text = b.BaseStream.Position.ToString("X");
                hpBossHead1NUD.Value = b.ReadByte();

                pos = 0;
                pos = PatternAt(gameFile, hpBossHead2, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 8;
                hpBossHeadFinal36TxtBox.Text = b.BaseStream.Position.ToString("X");
                hpBossHead2NUD.Value = b.ReadByte();
            }
        }

        private void showROMmiscBtn_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(romPathTxtBox.Text))
            {
                MessageBox.Show("Open your ZAMN ROM first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (BinaryReader b = new BinaryReader(File.OpenRead(ofd.FileName)))
            {
                byte[] gameFile = File.ReadAllBytes(ofd.FileName);
                int pos = 0;

                pos = 0;
                pos = PatternAt(gameFile, music, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 5;
                music38TxtBox.Text = b.BaseStream.Position.ToString("X");
                // Music is a single byte, 5 bytes after the match.
                musicNUD.Value = b.ReadByte();

                pos = 0;
                pos = PatternAt(gameFile, pointsRescued, pos);
                if (pos < 0)
                { return; }
                // The points-per-rescue word sits 59 bytes after the match and is byte-swapped
                // like the timers.
                b.BaseStream.Position = pos + 59;
                pointsRescued37TxtBox.Text = b.BaseStream.Position.ToString("X");
                pointsRescuedNUD.Value = ReverseBytes16(b.ReadUInt16());
            }
        }

        private void showROMmiscOptionsBtn_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(romPathTxtBox.Text))
            {
                MessageBox.Show("Open your ZAMN ROM first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // All option boxes are cleared first, so a box is checked only if its byte is found
            // and matches. A missing pattern leaves the boxes below it unchecked.
            playMonsterChkBox.Checked = false;
            levelSelectChkBox.Checked = false;
            zombiesIgnoreChkBox.Checked = false;
            walkFasterChkBox.Checked = false;
            noKickBazookaChkBox.Checked = false;
            invNeighborsChkBox.Checked = false;

            using (BinaryReader b = new BinaryReader(File.OpenRead(ofd.FileName)))
            {
                byte[] gameFile = File.ReadAllBytes(ofd.FileName);
                int pos = 0;

                pos = 0;
                pos = PatternAt(gameFile, playMonsterPattern, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 11;
                playMonsterTxtBox.Text = b.BaseStream.Position.ToString("X");
                // The byte is kept in a field because dumpBtn_Click reports ON or OFF from it.
                // The dump therefore shows the last read made by this handler, not a fresh
                // read of the file.
                playMonsterVar = b.ReadByte();
                // Only the first byte of the word is compared. 0x52 is the high byte of the ON
                // word 0x526E listed in the dump, while OFF starts with 0x42.
                if (playMonsterVar == 0x52)
                {
                    // Setting Checked in code does not raise the Click event, so the option
                    // message boxes are not shown while loading.
                    playMonsterChkBox.Checked = true;
                }

                pos = 0;
                pos = PatternAt(gameFile, levelSelectPattern2, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos + 105;
                levelSelect4TxtBox.Text = b.BaseStream.Position.ToString("X");
                levelSelectVar = b.ReadByte();
                // 0x4E is the high byte of the ON words in the dump (0x4E71, 0x4E75). The same
                // test is used for zombies ignore and invincible neighbors.
                if (levelSelectVar == 0x4E)
                {
                    levelSelectChkBox.Checked = true;
                }

                pos = 0;
                pos = PatternAt(gameFile, zombiesIgnorePattern, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos - 13;
                zombiesIgnoreTxtBox.Text = b.BaseStream.Position.ToString("X");
                zombiesIgnoreVar = b.ReadByte();
                if (zombiesIgnoreVar == 0x4E)
                {
                    zombiesIgnoreChkBox.Checked = true;
                }

                pos = 0;
                pos = PatternAt(gameFile, walkFasterPattern, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos - 10;
                walkFasterTxtBox.Text = b.BaseStream.Position.ToString("X");
                walkFast = b.ReadByte();
                // 0x60 is the high byte of the ON word 0x6002 in the dump. OFF starts with
                // 0x6A here and 0x67 for the bazooka kickback.
                if (walkFast == 0x60)
                {
                    walkFasterChkBox.Checked = true;
                }

                pos = 0;
                pos = PatternAt(gameFile, noKickbackPattern, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos - 4;
                noKickbackTxtBox.Text = b.BaseStream.Position.ToString("X");
                noKick = b.ReadByte();
                if (noKick == 0x60)
                {
                    noKickBazookaChkBox.Checked = true;
                }

                pos = 0;
                pos = PatternAt(gameFile, invNeighborsPattern, pos);
                if (pos < 0)
                { return; }
                b.BaseStream.Position = pos - 3;
                invNeighborsTxtBox.Text = b.BaseStream.Position.ToString("X");
                invNeighbor = b.ReadByte();
                if (invNeighbor == 0x4E)
                {
                    invNeighborsChkBox.Checked = true;
                }
            }
        }

        private void bossHPinfoBtn_Click(object sender, EventArgs e)
        {
            // This is a fixed help text. It reads nothing from the ROM or the controls.
            MessageBox.Show("There are several different adjustments for the Bosses hit points (HP), so will try to explain what each one is for.  These adjustments are for the 'Spider' bosses (levels 36 and 48) and 'Head' boss (level 48).  Obviously, lower values for HP will make them easier to kill.\n\n" +
                "Spider starting HP:  This determines how much HP the Spider Boss first starts with (levels 36 and 48).\n\n" +
                "Spider middle HP:  Once his starting HP is gone, this determines how much HP the spider gets next.  In levels 36 and 48, this middle HP value is used over and over a total of 4 times before loading the final Spider HP.\n\n" +
                "Spider final HP:  This HP value is loaded after the middle HP is finished and is the last HP value that is used for the Spider Boss, and is only used once in both boss levels (36 and 48).\n\n" +
                "Damage assist:  This value determines how much extra damage is caused when you hit the Spider Boss (level 36 only).  Of course a higher value will make him easier to defeat.  This extra damage only applies once to each of the 4 'middle' HPs in level 36.\n\n" +
                "Head starting HP:  When you defeat the spider boss in level 48, he then turns into the 'Head' boss.  This value determines how much HP the Head boss first starts out with.  When this hp is gone, he will partially explode.\n\n" +
                "Head final HP:  Once his starting HP is gone, this is the next HP value that is loaded.  This HP value is used over a total of 3 times.  Everytime this HP value is re-loaded, the Head bosses head partially explodes to show he is taking heavy damage.  Once this HP is gone for the third time, the Head Boss is defeated and you'll have finished the game.", "Boss HP Information...");
        }

        /// <summary>
        /// This only copies values when the box becomes checked. Unchecking leaves all three values
        /// as they are.
        /// </summary>
        private void setSameHealthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (setSameHealthChkBox.Checked)
            {
                contHealthNUD.Value = startingHealthNUD.Value;
                // With the box checked, startingHealthNUD_ValueChanged also runs on these
                // assignments, so the three values end up equal.
                restoredHealthNUD.Value = startingHealthNUD.Value;
            }
        }

        private void startingHealthNUD_ValueChanged(object sender, EventArgs e)
        {
            if (setSameHealthChkBox.Checked)
            {
                contHealthNUD.Value = startingHealthNUD.Value;
                restoredHealthNUD.Value = startingHealthNUD.Value;
            }
        }

        /// <summary>
        /// NumericUpDown raises ValueChanged only when the value really changes, so these three
        /// handlers stop after one round. Typing 5 here sets starting to 5, whose handler writes 5
        /// back here (no event) and to restored; restored's handler then writes 5 to both, which
        /// already hold it, so no further events fire.
        /// </summary>
        private void contHealthNUD_ValueChanged(object sender, EventArgs e)
        {
            if (setSameHealthChkBox.Checked)
            {
                startingHealthNUD.Value = contHealthNUD.Value;
                restoredHealthNUD.Value = contHealthNUD.Value;
            }
        }

        private void restoredHealthNUD_ValueChanged(object sender, EventArgs e)
        {
            if (setSameHealthChkBox.Checked)
            {
                startingHealthNUD.Value = restoredHealthNUD.Value;
                contHealthNUD.Value = restoredHealthNUD.Value;
            }
        }

        private void dumpBtn_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(romPathTxtBox.Text))
            {
                MessageBox.Show("Open your ZAMN ROM first.", "Important!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // regionValue is only the label printed in the dump header.
            if (europeanChkBox.Checked)
            {
                regionValue = "Europe";
            }
            else
            {
                regionValue = "USA";
            }

            // "ON " has a trailing space so it is as wide as "OFF", keeping the dump's columns
            // aligned.
            if (playMonsterVar == 0x52)
            {
                playMonsterValue = "ON ";
            }
            else
            {
                playMonsterValue = "OFF";
            }

            // The level select words differ between the European and USA images. Only the checkbox
            // decides which pair is printed; the ROM is not examined here.
            if (europeanChkBox.Checked)
            {
                levelSelectRegion1Value = " (ON = 0xFCF4, OFF = 0xFD3C).";
                levelSelectRegion2Value = " (ON = 0xFA30, OFF = 0xFCF4).";
            }
            else
            {
                levelSelectRegion1Value = " (ON = 0xFC8C, OFF = 0xFCD4).";
                levelSelectRegion2Value = " (ON = 0xF9C8, OFF = 0xFC8C).";
            }

            if (levelSelectVar == 0x4E)
            {
                levelSelectValue = "ON ";
            }
            else
            {
                levelSelectValue = "OFF";
            }

            if (zombiesIgnoreVar == 0x4E)
            {
                zombiesIgnoreValue = "ON ";
            }
            else
            {
                zombiesIgnoreValue = "OFF";
            }

            if (walkFast == 0x60)
            {
                walkFastValue = "ON ";
            }
            else
            {
                walkFastValue = "OFF";
            }

            if (noKick == 0x60)
            {
                noKickbackValue = "ON ";
            }
            else
            {
                noKickbackValue = "OFF";
            }

            if (invNeighbor == 0x4E)
            {
                invNeighborsValue = "ON ";
            }
            else
            {
                invNeighborsValue = "OFF";
            }

            // StreamWriter with only a path overwrites any existing file of this name. It is
            // written next to the executable, so that folder must be writable.
            TextWriter tw = new StreamWriter(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ZAMN Genesis AddressList.txt"));

            tw.WriteLine("List of all ROM addresses found by the Zombies Ate My Neighbors Editor.");
            tw.WriteLine(" ");
            tw.WriteLine("ZAMN (Genesis) ROM Editor ver 1.0 by Sam R.  sam.r@mail.example");
            tw.WriteLine(" ");
            tw.WriteLine("Game: " + romPathTxtBox.Text);
            tw.WriteLine(" ");
            tw.WriteLine("System: Genesis/Mega Drive");
            tw.WriteLine(" ");
            tw.WriteLine("ROM region: " + regionValue);
            tw.WriteLine(" ");
            tw.WriteLine("ROM addresses are in hex, values are in decimal.");
            tw.WriteLine(" ");
            tw.WriteLine("If any ROM addresses are empty (0), that means the editor couldn't find a match.");
            tw.WriteLine(" ");
            // Each line pairs the address shown in a text box with the current control value. The
            // dump therefore records whatever is on screen, including edits, rather than
            // re-reading the ROM.
            tw.WriteLine("#1  " + startingLevel1TxtBox.Text + "  Value: " + startingLevelNUD.Value + "  What level you start a new game on.");
            tw.WriteLine("#2  " + startingLives2TxtBox.Text + "  Value: " + startingLivesNUD.Value + "  How many lives you start a new game with.");
            tw.WriteLine("#3  " + startingAmmo3TxtBox.Text + "  Value: " + startingSquirtgunAmmoNUD.Value + "  How much ammo you start a new game with.");
            tw.WriteLine("#4  " + startingFirstAid4TxtBox.Text + "  Value: " + startingFirstAidNUD.Value + "  How many First Aid Kits you start a new game with.");
            tw.WriteLine("#5  " + startingHealth5TxtBox.Text + "  Value: " + startingHealthNUD.Value + "  How much health you start a new game with.");
            tw.WriteLine("#6  " + contHealth6TxtBox.Text + "  Value: " + contHealthNUD.Value + "  How much health you get after you die.");
            tw.WriteLine("#7  " + restoredHealth7TxtBox.Text + "  Value: " + restoredHealthNUD.Value + "  How much health you get from a First Aid Kit.");
            // Entry 8 prints the same restoredHealthNUD value as entry 7, because the compare
            // value is written from that control.
            tw.WriteLine("#8  " + restoredHealthCompare8TxtBox.Text + "  Value: " + restoredHealthNUD.Value + "  Compare value for health from First Aid Kits.");
            tw.WriteLine("#9  " + damageSquirtgun9TxtBox.Text + "  Value: " + damageSquirtgunNUD.Value + "  How much damage the Squirtgun causes.");
            tw.WriteLine("#10 " + damageBazooka10TxtBox.Text + "  Value: " + damageBazookaNUD.Value + "  How much damage the Bazooka causes.");
            tw.WriteLine("#11 " + damageSoda11TxtBox.Text + "  Value: " + damageSodaNUD.Value + "  How much damage Soda Cans cause.");
            tw.WriteLine("#12 " + damageDishes12TxtBox.Text + "  Value: " + damageDishesNUD.Value + "  How much damage Dishes/Plates cause.");
            tw.WriteLine("#13 " + damageWeedEater13TxtBox.Text + "  Value: " + damageWeedEaterNUD.Value + "  How much damage the Weed Eater causes.");
            tw.WriteLine("#14 " + invWhenHit14TxtBox.Text + "  Value: " + lastInvNUD.Value + "  How long you won't take damage when hit.");
            tw.WriteLine("#15 " + invWhenDie15TxtBox.Text + "  Value: " + lastInvDieNUD.Value + "  How long you're invincible after you lose a life.");
            tw.WriteLine("#16 " + lastSpeedShoes16TxtBox.Text + "  Value: " + lastShoesNUD.Value + "  How long the Speed Shoes last when you get them.");
            tw.WriteLine("#17 " + lastMonster17TxtBox.Text + "  Value: " + lastMonsterNUD.Value + "  How long the Monster Potion lasts.");
            tw.WriteLine("#18 " + lastGhost18TxtBox.Text + "  Value: " + lastGhostNUD.Value + "  How long the Ghost Potion lasts.");
            tw.WriteLine("#19 " + pickupSquirtgun19TxtBox.Text + "  Value: " + pickupSquirtgunAmmoNUD.Value + "  How much Squirtgun ammo pickups are worth.");
            tw.WriteLine("#20 " + pickupBazooka20TxtBox.Text + "  Value: " + pickupBazookaAmmoNUD.Value + "  How much Bazooka ammo pickups are worth.");
            tw.WriteLine("#21 " + pickupFirstAid21TxtBox.Text + "  Value: " + pickupHealthKitNUD.Value + "  How much First Aid Kit pickups are worth.");
            tw.WriteLine("#22 " + pickupKeys22TxtBox.Text + "  Value: " + pickupKeysNUD.Value + "  How much Key pickups are worth.");
            tw.WriteLine("#23 " + pickupSodaCans23TxtBox.Text + "  Value: " + pickupSodaCansNUD.Value + "  How much Soda Can pickups are worth.");
            tw.WriteLine("#24 " + pickupDishes24TxtBox.Text + "  Value: " + pickupDishesNUD.Value + "  How much Dish/Plate pickups are worth.");
            tw.WriteLine("#25 " + pickupWeedEater25TxtBox.Text + "  Value: " + pickupWeedEaterNUD.Value + "  How much Weed Eater pickups are worth.");
            tw.WriteLine("#26 " + pickupFireExt26TxtBox.Text + "  Value: " + pickupFireExtNUD.Value + "  How much Fire Extinguisher pickups are worth.");
            tw.WriteLine("#27 " + hpWereWolf27TxtBox.Text + "  Value: " + hpWerewolfNUD.Value + "  How much HP Werewolfs have.");
            tw.WriteLine("#28 " + hpPurpleAnt28TxtBox.Text + "  Value: " + hpPurpleAntNUD.Value + "  How much HP Purple/Black Ants have (levels 16, 32, etc).");
            tw.WriteLine("#29 " + hpSnakeoid29TxtBox.Text + "  Value: " + hpSnakeoidNUD.Value + "  How much HP the Snakeoids have.");
            tw.WriteLine("#30 " + hpGiantBaby30TxtBox.Text + "  Value: " + hpGiantBabyNUD.Value + "  How much HP the Giant Babies have.");
            tw.WriteLine("#31 " + hpBossSpiderStart31TxtBox.Text + "  Value: " + hpBossSpider1NUD.Value + "  How much HP Boss Spiders start with (levels 36 & 48).");
            tw.WriteLine("#32 " + hpBossSpiderMiddle32TxtBox.Text + "  Value: " + hpBossSpider2NUD.Value + "  Boss Spiders second amount of HP (used 4 times).");
            tw.WriteLine("#33 " + hpBossSpiderFinal33TxtBox.Text + "  Value: " + hpBossSpider3NUD.Value + "  Boss Spiders final amount of HP.");
            tw.WriteLine("#34 " + hpBossSpiderAssist34TxtBox.Text + "  Value: " + hpAdditionalDamageNUD.Value + "  How much extra damage you do to lvl 36 Boss Spider per shot.");
            tw.WriteLine("#35 " + hpBossHeadStart35TxtBox.Text + "  Value: " + hpBossHead1NUD.Value + "  How much HP Boss Head starts with (level 48).");
            tw.WriteLine("#36 " + hpBossHeadFinal36TxtBox.Text + "  Value: " + hpBossHead2NUD.Value + "  Boss Head's final amount of HP (used 3 times).");
            tw.WriteLine("#37 " + pointsRescued37TxtBox.Text + "  Value: " + pointsRescuedNUD.Value + "  How many points you get for each neighbor rescued.");
            tw.WriteLine("#38 " + music38TxtBox.Text + "  Value: " + musicNUD.Value + "  Music that plays during level 1.");
            // The ON and OFF words listed here are the ones the misc-options checks test by their
            // first byte.
            tw.WriteLine("#39 " + playMonsterTxtBox.Text + "  Value: " + playMonsterValue + "  Play as the monster (ON = 0x526E, OFF = 0x426E).");
            tw.WriteLine("#40 " + levelSelect1TxtBox.Text + "  Value: " + levelSelectValue + "  Level select in Option menu, part 1" + levelSelectRegion1Value);
            tw.WriteLine("#41 " + levelSelect2TxtBox.Text + "  Value: " + levelSelectValue + "  Level select in Option menu, part 2" + levelSelectRegion2Value);
            tw.WriteLine("#42 " + levelSelect3TxtBox.Text + "  Value: " + levelSelectValue + "  Level select in Option menu, part 3 (ON = 0x37, OFF = 0x05).");
            tw.WriteLine("#43 " + levelSelect4TxtBox.Text + "  Value: " + levelSelectValue + "  Level select in Option menu, part 4 (ON = 0x4E71, OFF = D8C0).");
            tw.WriteLine("#44 " + zombiesIgnoreTxtBox.Text + "  Value: " + zombiesIgnoreValue + "  Zombies ignore everyone (ON = 0x4E75, OFF = 0x2279).");
            tw.WriteLine("#45 " + walkFasterTxtBox.Text + "  Value: " + walkFastValue + "  Makes both players walk faster (ON = 0x6002, OFF = 6A00).");
            tw.WriteLine("#46 " + noKickbackTxtBox.Text + "  Value: " + noKickbackValue + "  Bazooka has no kickback when fired (ON = 0x6002, OFF = 0x6700).");
            tw.WriteLine("#47 " + invNeighborsTxtBox.Text + "  Value: " + invNeighborsValue + "  Neighbors are invincible (ON = 0x4E75, OFF = 3D7C).");
            tw.WriteLine(" ");
            tw.WriteLine("End of list");
            tw.WriteLine(" ");
            // Close flushes the buffered text. Without it the file could be left empty or cut
            // short.
            tw.Close();
            MessageBox.Show("Have created a text file which includes the name of the game, the location on your computer, all the ROM addresses and values, as well as a short description of each address.  This text file is called 'ZAMN Genesis AddressList.txt'.  You'll find it in the same folder as the executable for this editor.\n\nThis text file will get overwritten each time you click on the 'Dump' button, so make sure you rename it if you want to keep it.");
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void levelSelectChkBox_Click(object sender, EventArgs e)
        {
            // Click fires after the box has toggled, so Checked is already the new state. The note
            // appears only when the option is turned on.
            if (levelSelectChkBox.Checked)
            {
                MessageBox.Show("When this option is enabled, once you enter the Option menu and choose a level, the game will ignore whatever value you have entered for 'Starting level'.  If you don't enter the Option menu when starting a new game, it will use whatever value you have in 'Starting level' to determine what level to start on." +
                    "\n\nSee the 'Help' button for details on how the level select works.  In short, each time you press down and hear a beep, it adds 1 to your starting level, so 5 beeps means you will start on level 5, etc.", "Important!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void playMonsterChkBox_Click(object sender, EventArgs e)
        {
            if (playMonsterChkBox.Checked)
            {
                MessageBox.Show("When this option is enabled, you will play as the monster.\n\nYou can use weapons," +
                    "  go swimming, use trampolines, etc, and you will not take damage most zombies.  You can break walls (like with the Bazooka) with some weapons (popsicles, tomatoes, soda pop, and maybe others) while holding the directional pad towards the object (and touching it).", "Important!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void zombiesIgnoreChkBox_Click(object sender, EventArgs e)
        {
            if (zombiesIgnoreChkBox.Checked)
            {
                MessageBox.Show("When this option is enabled, most enemies will completely ignore you and the neighbors, and will not chase after you.", "Important!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The index of the first place at or after start where pattern occurs in data, or -1.
        /// </summary>
        private int PatternAt(byte[] data, byte[] pattern, int start)
        {
            for (int i = start; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                { j++; }
                if (j == pattern.Length)
                { return i; }
            }
            return -1;
        }

        /// <summary>
        /// Swaps the two bytes of a word, turning BinaryReader's low-byte-first read back into the
        /// ROM's high-byte-first value.
        /// </summary>
        private ushort ReverseBytes16(ushort value)
        {
            return (ushort)((value >> 8) | (value << 8));
        }

        /// <summary>
        /// Designer-style dispose: components is released only on an explicit Dispose, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
