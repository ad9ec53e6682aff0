/*
 * Checks the rack summary page, Form5kSlotsFinish, for ADAM-5000 and APAX-5000 setups. Each test
 * fills a WizardData from Wizard.NewData with modules in chosen slots, builds the page on a device
 * tree from Wizard.DeviceTree, then shows it. It then compares list rows and device text against
 * expected values. The expected rows pin the row order within a slot and the Modbus addresses
 * derived from slot and channel. The last test pins how many slots each controller reaches.
 */
using System.Windows.Forms;
using Advantech.Adam;
using Xunit;

namespace AdamOPC.FormWizard.Tests
{
    public class RackSummaryTests
    {
        /// <summary>
        /// Each page gets a new device tree; the page takes both the data and the tree by ref.
        /// </summary>
        private static Form5kSlotsFinish SummaryPage(WizardData i_WD)
        {
            TreeView treeView = Wizard.DeviceTree();
            return new Form5kSlotsFinish(ref i_WD, ref treeView);
        }

        /// <summary>
        /// Slot 2 stays empty and gets no rows. The 40 rows are the ADAM-5017's 8 inputs, the
        /// ADAM-5080's 4 counters and 12 flags, and the ADAM-5055S's 8 outputs then 8 inputs.
        /// Registers run 8 per slot, so counter 0 of slot 1 is at 1*8+1 = 9. Coils run 16 per slot
        /// with outputs after inputs, so slot 3 has DI_0 at 3*16+1 = 49 and DO_0 at 49+8 = 57,
        /// though its outputs are listed first.
        /// </summary>
        [Fact]
        public void Adam5000SummaryListsEveryOccupiedSlot()
        {
            WizardData wd = Wizard.NewData(AdamDeviceType.Adam5000);
            wd.Adam5000ModuleType = Adam5000Type.Adam5000;
            wd.Adam5000ModuleTypes[0] = Adam5000Type.Adam5017;
            wd.Adam5000ModuleTypes[1] = Adam5000Type.Adam5080;
            wd.Adam5000ModuleTypes[3] = Adam5000Type.Adam5055S;
            wd.m_Slot_IdxConv[0][1] = 2;
            using (Form5kSlotsFinish page = SummaryPage(wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(40, list.Items.Count);
                Assert.Equal("S0|AI_0|UINT_AI|UINT|1|<Not Assigned>", Wizard.Row(list, 0));
                Assert.Equal("S0|AI_1|UINT_AI|UINT|2|Conv2", Wizard.Row(list, 1));
                Assert.Equal("S1|Cnt_0|UDINT_Counter|UDINT|9|<Not Assigned>", Wizard.Row(list, 8));
                // Flag rows come in blocks of four, in the order Counting, Overflow and ResetCnt,
                // each addressed slot*1000 plus channel plus 1: 1001 to 1004 for slot 1.
                Assert.Equal("S1|Counting_0|BOOL_5080_Counting_Ch0|BOOL|1001", Wizard.Row(list, 12));
                Assert.Equal("S1|Overflow_0|BOOL_5080_Overflow_Ch0|BOOL|1001", Wizard.Row(list, 16));
                Assert.Equal("S1|ResetCnt_3|BOOL_5080_ResetCounter_Ch3|BOOL|1004", Wizard.Row(list, 23));
                Assert.Equal("S3|DO_0|BOOL_DO|BOOL|57", Wizard.Row(list, 24));
                Assert.Equal("S3|DI_0|BOOL_DI|BOOL|49", Wizard.Row(list, 32));
                // The device text lists only the occupied slots 0, 1 and 3.
                Assert.Equal(new string[] {
                    "Device Type:", "   ADAM-5000/485",
                    "Device setting:", "   Name    -- Dev", "   Address -- 3",
                    "Device timeout:", "   Read :1000", "   Write :2000", "   Timeouts to Suspend :3", "   Suspend period :4000",
                    "Slot Modules:", "   S0_Adam5017", "       Name:S0", "   S1_Adam5080", "       Name:S1",
                    "   S3_Adam5055S", "       Name:S3" }, Wizard.DeviceText(page));
            }
        }

        /// <summary>
        /// The ADAM-5081 has 4 counters and 4 outputs but no inputs, so its outputs sit between
        /// counter rows 0 to 3 and the 12 flag rows from row 8. Counter 3 is at 2*8+3*2+1 = 23. The
        /// outputs start at 2*16+0+1 = 33, and the flags at 2000 plus channel plus 1.
        /// </summary>
        [Fact]
        public void Adam5081SummaryListsItsOutputsBetweenCountersAndStatusRows()
        {
            WizardData wd = Wizard.NewData(AdamDeviceType.Adam5000);
            wd.Adam5000ModuleTypes[2] = Adam5000Type.Adam5081;
            using (Form5kSlotsFinish page = SummaryPage(wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(20, list.Items.Count);
                Assert.Equal("S2|Cnt_3|UDINT_Counter|UDINT|23|<Not Assigned>", Wizard.Row(list, 3));
                Assert.Equal("S2|DO_0|BOOL_DO|BOOL|33", Wizard.Row(list, 4));
                Assert.Equal("S2|DO_3|BOOL_DO|BOOL|36", Wizard.Row(list, 7));
                Assert.Equal("S2|Counting_0|BOOL_5081_Counting_Ch0|BOOL|2001", Wizard.Row(list, 8));
                Assert.Equal("S2|Overflow_1|BOOL_5081_Overflow_Ch1|BOOL|2002", Wizard.Row(list, 13));
                Assert.Equal("S2|ResetCnt_3|BOOL_5081_ResetCounter_Ch3|BOOL|2004", Wizard.Row(list, 19));
            }
        }

        /// <summary>
        /// APAX rows take their addresses from each slot's start in m_Slot_Addrs4X or
        /// m_Slot_Addrs0X rather than from the slot number, and show 4X or 0X as the location. Slot
        /// 1's 12 inputs run from its start of 5 to 16, and its 12 outputs follow at 17 to 28,
        /// listed after the inputs. Slot 3's four counters take two registers each from 13: 13, 15,
        /// 17 and 19.
        /// </summary>
        [Fact]
        public void ApaxSummaryComputesAddressesFromTheSlotStarts()
        {
            WizardData wd = Wizard.NewData(AdamDeviceType.Apax5000);
            wd.Apax5000ModuleTypes[0] = Apax5000Type.Apax5017;
            wd.Apax5000ModuleTypes[1] = Apax5000Type.Apax5045;
            wd.Apax5000ModuleTypes[3] = Apax5000Type.Apax5080;
            wd.m_Slot_Addrs0X[1] = 5;
            wd.m_Slot_Addrs4X[3] = 13;
            // Channel 1 of slot 3 gets the first conversion, shown as Conv1 on row 37.
            wd.m_Slot_IdxConv[3][1] = 1;
            using (Form5kSlotsFinish page = SummaryPage(wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(40, list.Items.Count);
                Assert.Equal("S0|AI_0|4X|UINT|1|<Not Assigned>", Wizard.Row(list, 0));
                Assert.Equal("S0|AI_11|4X|UINT|12|<Not Assigned>", Wizard.Row(list, 11));
                Assert.Equal("S1|DI_0|0X|BOOL|5|******", Wizard.Row(list, 12));
                Assert.Equal("S1|DI_11|0X|BOOL|16|******", Wizard.Row(list, 23));
                Assert.Equal("S1|DO_0|0X|BOOL|17|******", Wizard.Row(list, 24));
                Assert.Equal("S1|DO_11|0X|BOOL|28|******", Wizard.Row(list, 35));
                Assert.Equal("S3|Cnt_0|4X|UDINT|13|<Not Assigned>", Wizard.Row(list, 36));
                Assert.Equal("S3|Cnt_1|4X|UDINT|15|Conv1", Wizard.Row(list, 37));
                Assert.Equal("S3|Cnt_3|4X|UDINT|19|<Not Assigned>", Wizard.Row(list, 39));
                string[] text = Wizard.DeviceText(page);
                Assert.Equal("   APAX-5000", text[1]);
                Assert.Contains("   IP address -- 127.0.0.1", text);
                Assert.Contains("   TCP port -- 502", text);
                Assert.Equal(new string[] { "IO Modules:", "   S0_Apax5017", "       Name:S0", "   S1_Apax5045", "       Name:S1",
                    "   S3_Apax5080", "       Name:S3" }, new string[] {
                    text[12], text[13], text[14], text[15], text[16], text[17], text[18] });
                // The module block is the last 7 of the 19 lines and is headed IO Modules rather
                // than Slot Modules.
                Assert.Equal(19, text.Length);
            }
        }

        /// <summary>
        /// The controller sets how many slots are read. The ADAM-5000/485 reads only slots 0 to 3,
        /// so just slot 3's 8 ADAM-5052 inputs appear. The ADAM-5000E reads slots 0 to 7, so slots
        /// 3, 4 and 7 give 24 rows. APAX reaches slot 31, the last of WizardData's 32.
        /// </summary>
        [Fact]
        public void SlotCountDependsOnTheController()
        {
            WizardData wd = Wizard.NewData(AdamDeviceType.Adam5000);
            wd.Adam5000ModuleType = Adam5000Type.Adam5000;
            wd.Adam5000ModuleTypes[3] = Adam5000Type.Adam5052;
            wd.Adam5000ModuleTypes[4] = Adam5000Type.Adam5052;
            wd.Adam5000ModuleTypes[7] = Adam5000Type.Adam5052;
            wd.Adam5000ModuleTypes[8] = Adam5000Type.Adam5052;
            using (Form5kSlotsFinish page = SummaryPage(wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(8, list.Items.Count);
                Assert.Equal("S3", list.Items[7].Text);
                Assert.Contains("   S3_Adam5052", Wizard.DeviceText(page));
                Assert.DoesNotContain("   S4_Adam5052", Wizard.DeviceText(page));
            }

            // The same data is reused; only the controller changes.
            wd.Adam5000ModuleType = Adam5000Type.Adam5000E;
            using (Form5kSlotsFinish page = SummaryPage(wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(24, list.Items.Count);
                Assert.Equal("S7", list.Items[23].Text);
                Assert.Equal("   ADAM-5000E", Wizard.DeviceText(page)[1]);
                Assert.Contains("   S7_Adam5052", Wizard.DeviceText(page));
                Assert.DoesNotContain("   S8_Adam5052", Wizard.DeviceText(page));
            }

            wd = Wizard.NewData(AdamDeviceType.Apax5000);
            // Slot 31's inputs start at 1, the slot start that the WizardData constructor sets, so
            // DI_23 is at 24.
            wd.Apax5000ModuleTypes[31] = Apax5000Type.Apax5040;
            using (Form5kSlotsFinish page = SummaryPage(wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(24, list.Items.Count);
                Assert.Equal("S31|DI_23|0X|BOOL|24|******", Wizard.Row(list, 23));
            }
        }
    }
}
