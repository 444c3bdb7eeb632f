using System.Drawing;
using System.Windows.Forms;

namespace ZAMN_Genesis_Editor
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Controls.Add(new Label { Text = "ROM:", Location = new Point(10, 13), AutoSize = true });
            this.romPathTxtBox.ReadOnly = true;
            this.romPathTxtBox.Location = new Point(60, 10);
            this.romPathTxtBox.Width = 640;
            this.openBtn.Location = new Point(710, 8);
            this.openBtn.Width = 110;
            this.europeanChkBox.Location = new Point(840, 10);
            this.europeanChkBox.AutoSize = true;
            this.Controls.AddRange(new Control[] { this.romPathTxtBox, this.openBtn, this.europeanChkBox });

            this.groupsPanel.FlowDirection = FlowDirection.TopDown;
            this.groupsPanel.Location = new Point(4, 40);
            this.groupsPanel.Size = new Size(1130, 720);
            this.Controls.Add(this.groupsPanel);

            GroupBox group = AddGroup("Starting values");
            AddRow(group, "Starting level", this.startingLevelNUD, this.startingLevel1TxtBox);
            AddRow(group, "Starting lives", this.startingLivesNUD, this.startingLives2TxtBox);
            AddRow(group, "Starting ammo", this.startingSquirtgunAmmoNUD, this.startingAmmo3TxtBox);
            AddRow(group, "Starting First Aid Kits", this.startingFirstAidNUD, this.startingFirstAid4TxtBox);
            AddRow(group, "Starting health", this.startingHealthNUD, this.startingHealth5TxtBox);
            AddRow(group, "Health after you die", this.contHealthNUD, this.contHealth6TxtBox);
            AddRow(group, "Health from a First Aid Kit", this.restoredHealthNUD, this.restoredHealth7TxtBox);
            AddRow(group, "First Aid Kit compare value", null, this.restoredHealthCompare8TxtBox);
            AddRow(group, "Same value for all health", this.setSameHealthChkBox);

            group = AddGroup("Weapon damage");
            AddRow(group, "Squirtgun", this.damageSquirtgunNUD, this.damageSquirtgun9TxtBox);
            AddRow(group, "Bazooka", this.damageBazookaNUD, this.damageBazooka10TxtBox);
            AddRow(group, "Soda Cans", this.damageSodaNUD, this.damageSoda11TxtBox);
            AddRow(group, "Dishes/Plates", this.damageDishesNUD, this.damageDishes12TxtBox);
            AddRow(group, "Weed Eater", this.damageWeedEaterNUD, this.damageWeedEater13TxtBox);

            group = AddGroup("How long things last");
            AddRow(group, "Invincible when hit", this.lastInvNUD, this.invWhenHit14TxtBox);
            AddRow(group, "Invincible after losing a life", this.lastInvDieNUD, this.invWhenDie15TxtBox);
            AddRow(group, "Speed Shoes", this.lastShoesNUD, this.lastSpeedShoes16TxtBox);
            AddRow(group, "Monster Potion", this.lastMonsterNUD, this.lastMonster17TxtBox);
            AddRow(group, "Ghost Potion", this.lastGhostNUD, this.lastGhost18TxtBox);
            AddRow(group, "", this.showROMlastBtn);

            group = AddGroup("Pickups are worth");
            AddRow(group, "Squirtgun ammo", this.pickupSquirtgunAmmoNUD, this.pickupSquirtgun19TxtBox);
            AddRow(group, "Bazooka ammo", this.pickupBazookaAmmoNUD, this.pickupBazooka20TxtBox);
            AddRow(group, "First Aid Kit", this.pickupHealthKitNUD, this.pickupFirstAid21TxtBox);
            AddRow(group, "Keys", this.pickupKeysNUD, this.pickupKeys22TxtBox);
            AddRow(group, "Soda Cans", this.pickupSodaCansNUD, this.pickupSodaCans23TxtBox);
            AddRow(group, "Dishes/Plates", this.pickupDishesNUD, this.pickupDishes24TxtBox);
            AddRow(group, "Weed Eater", this.pickupWeedEaterNUD, this.pickupWeedEater25TxtBox);
            AddRow(group, "Fire Extinguisher", this.pickupFireExtNUD, this.pickupFireExt26TxtBox);
            AddRow(group, "", this.showROMpickupsBtn);

            group = AddGroup("Enemy HP");
            AddRow(group, "Werewolfs", this.hpWerewolfNUD, this.hpWereWolf27TxtBox);
            AddRow(group, "Purple/Black Ants", this.hpPurpleAntNUD, this.hpPurpleAnt28TxtBox);
            AddRow(group, "Snakeoids", this.hpSnakeoidNUD, this.hpSnakeoid29TxtBox);
            AddRow(group, "Giant Babies", this.hpGiantBabyNUD, this.hpGiantBaby30TxtBox);
            AddRow(group, "", this.showROMhpBtn);

            group = AddGroup("Boss HP");
            AddRow(group, "Spider starting HP", this.hpBossSpider1NUD, this.hpBossSpiderStart31TxtBox);
            AddRow(group, "Spider middle HP", this.hpBossSpider2NUD, this.hpBossSpiderMiddle32TxtBox);
            AddRow(group, "Spider final HP", this.hpBossSpider3NUD, this.hpBossSpiderFinal33TxtBox);
            AddRow(group, "Spider damage assist (lvl 36)", this.hpAdditionalDamageNUD, this.hpBossSpiderAssist34TxtBox);
            AddRow(group, "Head starting HP", this.hpBossHead1NUD, this.hpBossHeadStart35TxtBox);
            AddRow(group, "Head final HP", this.hpBossHead2NUD, this.hpBossHeadFinal36TxtBox);
            AddRow(group, "What these are", this.bossHPinfoBtn);
            AddRow(group, "", this.showROMbosshpBtn);

            group = AddGroup("Music and points");
            AddRow(group, "Points per neighbor rescued", this.pointsRescuedNUD, this.pointsRescued37TxtBox);
            AddRow(group, "Music during level 1", this.musicNUD, this.music38TxtBox);
            AddRow(group, "", this.showROMmiscBtn);

            group = AddGroup("Options");
            AddRow(group, "Play as the monster", this.playMonsterChkBox, this.playMonsterTxtBox);
            AddRow(group, "Level select in Option menu", this.levelSelectChkBox, this.levelSelect1TxtBox);
            AddRow(group, "Level select, part 2", null, this.levelSelect2TxtBox);
            AddRow(group, "Level select, part 3", null, this.levelSelect3TxtBox);
            AddRow(group, "Level select, part 4", null, this.levelSelect4TxtBox);
            AddRow(group, "Zombies ignore everyone", this.zombiesIgnoreChkBox, this.zombiesIgnoreTxtBox);
            AddRow(group, "Both players walk faster", this.walkFasterChkBox, this.walkFasterTxtBox);
            AddRow(group, "No Bazooka kickback", this.noKickBazookaChkBox, this.noKickbackTxtBox);
            AddRow(group, "Neighbors are invincible", this.invNeighborsChkBox, this.invNeighborsTxtBox);
            AddRow(group, "", this.showROMmiscOptionsBtn);

            this.dumpBtn.Location = new Point(10, 770);
            this.closeBtn.Location = new Point(100, 770);
            this.Controls.AddRange(new Control[] { this.dumpBtn, this.closeBtn });

            this.openBtn.Click += new System.EventHandler(this.openBtn_Click);
            this.showROMlastBtn.Click += new System.EventHandler(this.showROMlastBtn_Click);
            this.showROMhpBtn.Click += new System.EventHandler(this.showROMhpBtn_Click);
            this.showROMpickupsBtn.Click += new System.EventHandler(this.showROMpickupsBtn_Click);
            this.showROMbosshpBtn.Click += new System.EventHandler(this.showROMbosshpBtn_Click);
            this.showROMmiscBtn.Click += new System.EventHandler(this.showROMmiscBtn_Click);
            this.showROMmiscOptionsBtn.Click += new System.EventHandler(this.showROMmiscOptionsBtn_Click);
            this.bossHPinfoBtn.Click += new System.EventHandler(this.bossHPinfoBtn_Click);
            this.dumpBtn.Click += new System.EventHandler(this.dumpBtn_Click);
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            this.levelSelectChkBox.Click += new System.EventHandler(this.levelSelectChkBox_Click);
            this.playMonsterChkBox.Click += new System.EventHandler(this.playMonsterChkBox_Click);
            this.zombiesIgnoreChkBox.Click += new System.EventHandler(this.zombiesIgnoreChkBox_Click);
            this.setSameHealthChkBox.CheckedChanged += new System.EventHandler(this.setSameHealthChkBox_CheckedChanged);
            this.startingHealthNUD.ValueChanged += new System.EventHandler(this.startingHealthNUD_ValueChanged);
            this.contHealthNUD.ValueChanged += new System.EventHandler(this.contHealthNUD_ValueChanged);
            this.restoredHealthNUD.ValueChanged += new System.EventHandler(this.restoredHealthNUD_ValueChanged);

            this.ClientSize = new Size(1140, 805);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Text = "ZAMN Genesis Editor";
            this.ResumeLayout(false);
        }

        private GroupBox AddGroup(string text)
        {
            GroupBox group = new GroupBox { Text = text, Size = new Size(366, 22) };
            this.groupsPanel.Controls.Add(group);
            return group;
        }

        /// <summary>
        /// Adds a row to the bottom of the group: the label, then the value box and the address
        /// box (or a button) in their columns. A null control leaves its column empty.
        /// </summary>
        private void AddRow(GroupBox group, string text, params Control[] controls)
        {
            int x = 200, y = group.Height;
            group.Controls.Add(new Label { Text = text, Location = new Point(10, y + 3), Size = new Size(188, 20) });
            foreach (Control control in controls)
            {
                if (control != null)
                {
                    control.Location = new Point(x, y);
                    control.Width = control is Button ? 150 : 70;
                    group.Controls.Add(control);
                }
                if (control is TextBox)
                {
                    ((TextBox)control).ReadOnly = true;
                }
                x += 76;
            }
            group.Height = y + 28;
        }

        private TextBox romPathTxtBox = new TextBox();
        private OpenFileDialog ofd = new OpenFileDialog();
        private Button openBtn = new Button { Text = "Open ROM..." };
        private CheckBox europeanChkBox = new CheckBox { Text = "European ROM" };
        private FlowLayoutPanel groupsPanel = new FlowLayoutPanel();

        private NumericUpDown startingLevelNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown startingLivesNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown startingSquirtgunAmmoNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown startingFirstAidNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown startingHealthNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown contHealthNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown restoredHealthNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown damageSquirtgunNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown damageBazookaNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown damageSodaNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown damageDishesNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown damageWeedEaterNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown lastInvNUD = new NumericUpDown { Maximum = 65535 };
        private NumericUpDown lastInvDieNUD = new NumericUpDown { Maximum = 65535 };
        private NumericUpDown lastShoesNUD = new NumericUpDown { Maximum = 65535 };
        private NumericUpDown lastMonsterNUD = new NumericUpDown { Maximum = 65535 };
        private NumericUpDown lastGhostNUD = new NumericUpDown { Maximum = 65535 };
        private NumericUpDown pickupSquirtgunAmmoNUD = new NumericUpDown { Maximum = 65535 };
        private NumericUpDown pickupBazookaAmmoNUD = new NumericUpDown { Maximum = 65535 };
        private NumericUpDown pickupHealthKitNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown pickupKeysNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown pickupSodaCansNUD = new NumericUpDown { Maximum = 65535 };
        private NumericUpDown pickupDishesNUD = new NumericUpDown { Maximum = 65535 };
        private NumericUpDown pickupWeedEaterNUD = new NumericUpDown { Maximum = 65535 };
        private NumericUpDown pickupFireExtNUD = new NumericUpDown { Maximum = 65535 };
        private NumericUpDown hpWerewolfNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown hpPurpleAntNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown hpSnakeoidNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown hpGiantBabyNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown hpBossSpider1NUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown hpBossSpider2NUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown hpBossSpider3NUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown hpAdditionalDamageNUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown hpBossHead1NUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown hpBossHead2NUD = new NumericUpDown { Maximum = 255 };
        private NumericUpDown pointsRescuedNUD = new NumericUpDown { Maximum = 65535 };
        private NumericUpDown musicNUD = new NumericUpDown { Maximum = 255 };

        private TextBox startingLevel1TxtBox = new TextBox();
        private TextBox startingLives2TxtBox = new TextBox();
        private TextBox startingAmmo3TxtBox = new TextBox();
        private TextBox startingFirstAid4TxtBox = new TextBox();
        private TextBox startingHealth5TxtBox = new TextBox();
        private TextBox contHealth6TxtBox = new TextBox();
        private TextBox restoredHealth7TxtBox = new TextBox();
        private TextBox restoredHealthCompare8TxtBox = new TextBox();
        private TextBox damageSquirtgun9TxtBox = new TextBox();
        private TextBox damageBazooka10TxtBox = new TextBox();
        private TextBox damageSoda11TxtBox = new TextBox();
        private TextBox damageDishes12TxtBox = new TextBox();
        private TextBox damageWeedEater13TxtBox = new TextBox();
        private TextBox invWhenHit14TxtBox = new TextBox();
        private TextBox invWhenDie15TxtBox = new TextBox();
        private TextBox lastSpeedShoes16TxtBox = new TextBox();
        private TextBox lastMonster17TxtBox = new TextBox();
        private TextBox lastGhost18TxtBox = new TextBox();
        private TextBox pickupSquirtgun19TxtBox = new TextBox();
        private TextBox pickupBazooka20TxtBox = new TextBox();
        private TextBox pickupFirstAid21TxtBox = new TextBox();
        private TextBox pickupKeys22TxtBox = new TextBox();
        private TextBox pickupSodaCans23TxtBox = new TextBox();
        private TextBox pickupDishes24TxtBox = new TextBox();
        private TextBox pickupWeedEater25TxtBox = new TextBox();
        private TextBox pickupFireExt26TxtBox = new TextBox();
        private TextBox hpWereWolf27TxtBox = new TextBox();
        private TextBox hpPurpleAnt28TxtBox = new TextBox();
        private TextBox hpSnakeoid29TxtBox = new TextBox();
        private TextBox hpGiantBaby30TxtBox = new TextBox();
        private TextBox hpBossSpiderStart31TxtBox = new TextBox();
        private TextBox hpBossSpiderMiddle32TxtBox = new TextBox();
        private TextBox hpBossSpiderFinal33TxtBox = new TextBox();
        private TextBox hpBossSpiderAssist34TxtBox = new TextBox();
        private TextBox hpBossHeadStart35TxtBox = new TextBox();
        private TextBox hpBossHeadFinal36TxtBox = new TextBox();
        private TextBox pointsRescued37TxtBox = new TextBox();
        private TextBox music38TxtBox = new TextBox();
        private TextBox playMonsterTxtBox = new TextBox();
        private TextBox levelSelect1TxtBox = new TextBox();
        private TextBox levelSelect2TxtBox = new TextBox();
        private TextBox levelSelect3TxtBox = new TextBox();
        private TextBox levelSelect4TxtBox = new TextBox();
        private TextBox zombiesIgnoreTxtBox = new TextBox();
        private TextBox walkFasterTxtBox = new TextBox();
        private TextBox noKickbackTxtBox = new TextBox();
        private TextBox invNeighborsTxtBox = new TextBox();

        private CheckBox setSameHealthChkBox = new CheckBox();
        private CheckBox playMonsterChkBox = new CheckBox();
        private CheckBox levelSelectChkBox = new CheckBox();
        private CheckBox zombiesIgnoreChkBox = new CheckBox();
        private CheckBox walkFasterChkBox = new CheckBox();
        private CheckBox noKickBazookaChkBox = new CheckBox();
        private CheckBox invNeighborsChkBox = new CheckBox();

        private Button showROMlastBtn = new Button { Text = "Show ROM values" };
        private Button showROMhpBtn = new Button { Text = "Show ROM values" };
        private Button showROMpickupsBtn = new Button { Text = "Show ROM values" };
        private Button showROMbosshpBtn = new Button { Text = "Show ROM values" };
        private Button showROMmiscBtn = new Button { Text = "Show ROM values" };
        private Button showROMmiscOptionsBtn = new Button { Text = "Show ROM values" };
        private Button bossHPinfoBtn = new Button { Text = "Boss HP info" };
        private Button dumpBtn = new Button { Text = "Dump" };
        private Button closeBtn = new Button { Text = "Close" };
    }
}
