/*
 * Builds ADAM-5000 and APAX-5000 racks in a WizardData and drives the analog and digital slot
 * pages against them, checking the rows, names and addresses each page lists. It also checks how
 * the pages write changes back. The Wizard helpers supply the data, a slot tree whose node Tags
 * hold slot indexes, and a device tree whose Nodes[1] holds the conversions. A page is shown
 * before it is inspected so that its Load fills the controls. RefreshConfiguration moves an open
 * page to another slot and refills the same ListView. Conversion indexes and slot names edited on
 * a page are read back from the same WizardData object.
 */
using System.Windows.Forms;
using Advantech.Adam;
using Xunit;

namespace AdamOPC.FormWizard.Tests
{
    public class SlotPageTests
    {
        /// <summary>
        /// An ADAM-5000/485 rack: ADAM-5017 in slot 0, ADAM-5080 in 1, ADAM-5055S in 2, ADAM-5024
        /// in 3.
        /// </summary>
        private static WizardData Adam5000Rack()
        {
            // Slot names start as "S0", "S1" and so on, so the name assertions below expect those
            // defaults.
            WizardData wd = Wizard.NewData(AdamDeviceType.Adam5000);
            wd.Adam5000ModuleType = Adam5000Type.Adam5000;
            wd.Adam5000ModuleTypes[0] = Adam5000Type.Adam5017;
            wd.Adam5000ModuleTypes[1] = Adam5000Type.Adam5080;
            wd.Adam5000ModuleTypes[2] = Adam5000Type.Adam5055S;
            wd.Adam5000ModuleTypes[3] = Adam5000Type.Adam5024;
            return wd;
        }

        /// <summary>
        /// The slot tree lists slots 0 to 3 with i_iSlot selected. The device tree's two
        /// conversions are what fill cbxConv, giving "&lt;Not Assigned&gt;", "Conv1", "Conv2".
        /// </summary>
        private static Form5XXXAIO_Mod AnalogPage(WizardData i_WD, int i_iSlot)
        {
            TreeView treeView5kSlot = Wizard.SlotTree(i_WD, i_iSlot, 0, 1, 2, 3);
            TreeView treeView = Wizard.DeviceTree();
            return new Form5XXXAIO_Mod(ref i_WD, i_iSlot, ref treeView5kSlot, ref treeView);
        }

        /// <summary>
        /// The digital page is built without the device tree and lists no conversion column.
        /// </summary>
        private static Form5XXXDIO_Mod DigitalPage(WizardData i_WD, int i_iSlot)
        {
            TreeView treeView5kSlot = Wizard.SlotTree(i_WD, i_iSlot, 0, 1, 2, 3);
            return new Form5XXXDIO_Mod(ref i_WD, i_iSlot, ref treeView5kSlot);
        }

        [Fact]
        public void AnalogSlotPageListsEachModuleKindAndSwitchesSlot()
        {
            WizardData wd = Adam5000Rack();
            // Conversion index 1 on slot 0, channel 0 shows as "Conv1" in the fifth cell, because
            // index 0 is "<Not Assigned>".
            wd.m_Slot_IdxConv[0][0] = 1;
            wd.m_Slot_Addrs4X[0] = 5;
            using (Form5XXXAIO_Mod page = AnalogPage(wd, 0))
            {
                ListView list = Wizard.Show(page);
                // A row reads name|tag type|data type|location|conversion. The 5017 gives 8 inputs
                // at locations 1 to 8, although the address box shows the 5 set above.
                Assert.Equal(8, list.Items.Count);
                Assert.Equal("AI_0|UINT_AI|UINT|1|Conv1", Wizard.Row(list, 0));
                Assert.Equal("AI_7|UINT_AI|UINT|8|<Not Assigned>", Wizard.Row(list, 7));
                ComboBox cbxConv = (ComboBox)Wizard.Find(page, "cbxConv");
                Assert.Equal(new object[] { "<Not Assigned>", "Conv1", "Conv2" }, new object[] { cbxConv.Items[0], cbxConv.Items[1], cbxConv.Items[2] });
                Assert.Equal("S0", Wizard.Find(page, "txtName").Text);
                Assert.Equal(5m, ((NumericUpDown)Wizard.Find(page, "numUpDownAddr")).Value);

                // The page now shows slot 3's 5024: 4 outputs at 25 to 28. Across these checks the
                // first location is slot*8+1: 1, 9, 17, 25.
                page.RefreshConfiguration(3);
                Assert.Equal(4, list.Items.Count);
                Assert.Equal("AO_0|UINT_AO|UINT|25|<Not Assigned>", Wizard.Row(list, 0));
                Assert.Equal("AO_3|UINT_AO|UINT|28|<Not Assigned>", Wizard.Row(list, 3));
                Assert.Equal("S3", Wizard.Find(page, "txtName").Text);

                page.RefreshConfiguration(1);
                // The 5080 gives 16 rows: 4 UDINT counters, then 4 each of Counting, Overflow and
                // ResetCnt status rows.
                Assert.Equal(16, list.Items.Count);
                Assert.Equal("Cnt_0|UDINT_Counter|UDINT|9|<Not Assigned>", Wizard.Row(list, 0));
                // Each counter takes two registers, so Cnt_3 sits at 9+3*2 = 15.
                Assert.Equal("Cnt_3|UDINT_Counter|UDINT|15|<Not Assigned>", Wizard.Row(list, 3));
                // Status rows carry "*****" instead of a conversion. Their location is 1000 plus
                // the channel plus one, so Overflow_0 also uses 1001.
                Assert.Equal("Counting_0|BOOL_5080_Counting_Ch0|BOOL|1001|*****", Wizard.Row(list, 4));
                Assert.Equal("Overflow_0|BOOL_5080_Overflow_Ch0|BOOL|1001|*****", Wizard.Row(list, 8));
                Assert.Equal("ResetCnt_3|BOOL_5080_ResetCounter_Ch3|BOOL|1004|*****", Wizard.Row(list, 15));
            }
        }

        [Fact]
        public void Adam5081StatusRowsHaveItsOwnLocationsAndSlotNumbers()
        {
            WizardData wd = Adam5000Rack();
            // A 5081 in slot 2 replaces the 5055S, so its counters start at 2*8+1 = 17.
            wd.Adam5000ModuleTypes[2] = Adam5000Type.Adam5081;
            using (Form5XXXAIO_Mod page = AnalogPage(wd, 2))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(16, list.Items.Count);
                Assert.Equal("Cnt_0|UDINT_Counter|UDINT|17|<Not Assigned>", Wizard.Row(list, 0));
                // The 5081 status rows use 2001 to 2004 and the 5081 tag names, not the 5080 ones.
                Assert.Equal("Counting_0|BOOL_5081_Counting_Ch0|BOOL|2001|*****", Wizard.Row(list, 4));
                Assert.Equal("Overflow_1|BOOL_5081_Overflow_Ch1|BOOL|2002|*****", Wizard.Row(list, 9));
                Assert.Equal("ResetCnt_3|BOOL_5081_ResetCounter_Ch3|BOOL|2004|*****", Wizard.Row(list, 15));
            }
        }

        /// <summary>
        /// Checking chkBoxAll checks all 8 rows. Applying index 2 then stores 2 in every
        /// m_Slot_IdxConv[0] entry and shows "Conv2" in every row.
        /// </summary>
        [Fact]
        public void SelectAllThenApplyAssignsTheConversionToEveryRow()
        {
            WizardData wd = Adam5000Rack();
            using (Form5XXXAIO_Mod page = AnalogPage(wd, 0))
            {
                ListView list = Wizard.Show(page);
                ((CheckBox)Wizard.Find(page, "chkBoxAll")).Checked = true;
                Assert.Equal(8, list.CheckedItems.Count);
                ((ComboBox)Wizard.Find(page, "cbxConv")).SelectedIndex = 2;
                ((Button)Wizard.Find(page, "btnConfChecked")).PerformClick();
                for (int i = 0; i < 8; i++)
                {
                    Assert.Equal(2, wd.m_Slot_IdxConv[0][i]);
                    Assert.Equal("Conv2", list.Items[i].SubItems[4].Text);
                }
            }
        }

        [Fact]
        public void ApplyWithNoRowSelectedChangesNoConversion()
        {
            WizardData wd = Adam5000Rack();
            using (Form5XXXAIO_Mod page = AnalogPage(wd, 0))
            {
                ListView list = Wizard.Show(page);
                // Row 1 is only checked. The click is expected to open an "Information" box and
                // leave index 0 and "<Not Assigned>" in place.
                list.Items[1].Checked = true;
                ((ComboBox)Wizard.Find(page, "cbxConv")).SelectedIndex = 1;
                Assert.Equal("Information", Wizard.ClickForMessage(page, "btnConfChecked"));
                Assert.Equal(0, wd.m_Slot_IdxConv[0][1]);
                Assert.Equal("<Not Assigned>", list.Items[1].SubItems[4].Text);
            }
        }

        [Fact]
        public void BothSlotPagesRenameTheSelectedSlot()
        {
            WizardData wd = Adam5000Rack();
            TreeView treeView5kSlot = Wizard.SlotTree(wd, 0, 0, 1, 2, 3);
            TreeView treeView = Wizard.DeviceTree();
            // wd is passed by ref to both pages in turn, so the names they store are read from the
            // same object at the end.
            using (Form5XXXAIO_Mod page = new Form5XXXAIO_Mod(ref wd, 0, ref treeView5kSlot, ref treeView))
            {
                Wizard.Show(page);
                Wizard.Find(page, "txtName").Text = "Inputs";
                ((Button)Wizard.Find(page, "btnConfName")).PerformClick();
            }
            // The selected tree node is moved to slot 2 to match the slot the digital page is
            // built for; the last assertion expects that node's text to change.
            treeView5kSlot.SelectedNode = treeView5kSlot.Nodes[0].Nodes[2];
            using (Form5XXXDIO_Mod page = new Form5XXXDIO_Mod(ref wd, 2, ref treeView5kSlot))
            {
                Wizard.Show(page);
                Wizard.Find(page, "txtName").Text = "Outputs";
                ((Button)Wizard.Find(page, "btnConfName")).PerformClick();
            }
            // Slot 1 was never renamed and keeps its default "S1".
            Assert.Equal(new string[] { "Inputs", "S1", "Outputs" }, new string[] { wd.m_Slot_Names[0], wd.m_Slot_Names[1], wd.m_Slot_Names[2] });
            Assert.Equal("Inputs", treeView5kSlot.Nodes[0].Nodes[0].Text);
            Assert.Equal("Outputs", treeView5kSlot.Nodes[0].Nodes[2].Text);
        }

        [Fact]
        public void BothSlotPagesRefuseAnotherSlotsName()
        {
            WizardData wd = Adam5000Rack();
            TreeView treeView5kSlot = Wizard.SlotTree(wd, 0, 0, 1, 2, 3);
            TreeView treeView = Wizard.DeviceTree();
            using (Form5XXXAIO_Mod page = new Form5XXXAIO_Mod(ref wd, 0, ref treeView5kSlot, ref treeView))
            {
                Wizard.Show(page);
                Wizard.Find(page, "txtName").Text = "S1";
                // "S1" already belongs to slot 1, so the analog page answers with a box captioned
                // "Exception".
                Assert.Equal("Exception", Wizard.ClickForMessage(page, "btnConfName"));
            }
            using (Form5XXXDIO_Mod page = new Form5XXXDIO_Mod(ref wd, 0, ref treeView5kSlot))
            {
                Wizard.Show(page);
                // The digital page refuses slot 3's "S3" the same way. Neither refused rename
                // reaches m_Slot_Names or the tree.
                Wizard.Find(page, "txtName").Text = "S3";
                Assert.Equal("Exception", Wizard.ClickForMessage(page, "btnConfName"));
            }
            Assert.Equal("S0", wd.m_Slot_Names[0]);
            Assert.Equal("S0", treeView5kSlot.SelectedNode.Text);
        }

        [Fact]
        public void DigitalSlotPageListsOutputsThenInputsAndSwitchesSlot()
        {
            WizardData wd = Adam5000Rack();
            // Slot 1 becomes a 5050 for the RefreshConfiguration(1) check below.
            wd.Adam5000ModuleTypes[1] = Adam5000Type.Adam5050;
            wd.m_Slot_Addrs0X[2] = 33;
            using (Form5XXXDIO_Mod page = DigitalPage(wd, 2))
            {
                ListView list = Wizard.Show(page);
                // The 5055S lists 8 outputs before 8 inputs. The inputs start at m_Slot_Addrs0X[2]
                // = 33, and the outputs take the next 8 addresses, 41 to 48.
                Assert.Equal(16, list.Items.Count);
                Assert.Equal("DO_0|BOOL_DO|BOOL|41", Wizard.Row(list, 0));
                Assert.Equal("DO_7|BOOL_DO|BOOL|48", Wizard.Row(list, 7));
                Assert.Equal("DI_0|BOOL_DI|BOOL|33", Wizard.Row(list, 8));
                Assert.Equal("DI_7|BOOL_DI|BOOL|40", Wizard.Row(list, 15));
                Assert.Equal("S2", Wizard.Find(page, "txtName").Text);
                Assert.Equal(33m, ((NumericUpDown)Wizard.Find(page, "numUpDownAddr")).Value);

                page.RefreshConfiguration(1);
                Assert.Equal(16, list.Items.Count);
                // The 5050 lists 16 rows named "Ch n", all typed BOOL_DO, at 17 to 32.
                Assert.Equal("Ch 0|BOOL_DO|BOOL|17", Wizard.Row(list, 0));
                Assert.Equal("Ch 15|BOOL_DO|BOOL|32", Wizard.Row(list, 15));
                Assert.Equal("S1", Wizard.Find(page, "txtName").Text);
            }
        }

        /// <summary>
        /// The same pages read the APAX module types when the device type is Apax5000.
        /// </summary>
        [Fact]
        public void ApaxSlotPagesTakeTheApaxChannelCounts()
        {
            WizardData wd = Wizard.NewData(AdamDeviceType.Apax5000);
            wd.Apax5000ModuleTypes[0] = Apax5000Type.Apax5017;
            wd.Apax5000ModuleTypes[1] = Apax5000Type.Apax5045;
            using (Form5XXXAIO_Mod page = AnalogPage(wd, 0))
            {
                ListView list = Wizard.Show(page);
                // The APAX 5017 lists 12 inputs, AI_0 to AI_11.
                Assert.Equal(12, list.Items.Count);
                Assert.Equal("AI_11", list.Items[11].Text);
            }
            using (Form5XXXDIO_Mod page = DigitalPage(wd, 1))
            {
                ListView list = Wizard.Show(page);
                // The APAX 5045 lists 12 outputs first, so the inputs begin at row 12 with DI_0.
                Assert.Equal(24, list.Items.Count);
                Assert.Equal("DO_11", list.Items[11].Text);
                Assert.Equal("DI_0", list.Items[12].Text);
            }
        }
    }
}
