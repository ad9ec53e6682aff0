/*
 * Checks the single-module pages, Form4XXXAIO_Mod and Form4XXXDIO_Mod, for ADAM-4000 and ADAM-6000
 * modules. Each test sets a module type on a WizardData from Wizard.NewData, shows the page, and
 * compares list rows and device text. Analog-page rows carry a conversion column; digital-page
 * rows do not. Several tests reuse one WizardData and change only the module type between pages,
 * so each page is built from the data as it stands at that point.
 */
using System.Windows.Forms;
using Advantech.Adam;
using Xunit;

namespace AdamOPC.FormWizard.Tests
{
    public class SingleModulePageTests
    {
        private static Form4XXXAIO_Mod AnalogPage(WizardData i_WD)
        {
            TreeView treeView = Wizard.DeviceTree();
            return new Form4XXXAIO_Mod(ref i_WD, ref treeView);
        }

        /// <summary>
        /// The ADAM-6024 gives 6 AI, 2 AO, 2 DI and 2 DO rows, 12 in all. m_IdxConv4k is indexed by
        /// row, not by channel: index 6 is the first row after the six inputs, so AO_0 shows Conv1.
        /// Digital rows show asterisks instead of a conversion.
        /// </summary>
        [Fact]
        public void Adam6000AnalogPageListsEveryGroupWithItsConversionAndTheNetworkSettings()
        {
            WizardData wd = Wizard.NewData(AdamDeviceType.MicroDCS);
            wd.Adam6000ModuleType = Adam6000Type.Adam6024;
            wd.m_IdxConv4k[0] = 2;
            wd.m_IdxConv4k[6] = 1;
            using (Form4XXXAIO_Mod page = AnalogPage(wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(12, list.Items.Count);
                Assert.Equal("AI_0|4X|UINT|1|Conv2", Wizard.Row(list, 0));
                Assert.Equal("AI_5|4X|UINT|6|<Not Assigned>", Wizard.Row(list, 5));
                // The output registers start at 11, not right after AI_5 at 6.
                Assert.Equal("AO_0|4X|UINT|11|Conv1", Wizard.Row(list, 6));
                Assert.Equal("AO_1|4X|UINT|12|<Not Assigned>", Wizard.Row(list, 7));
                Assert.Equal("DI_1|0X|BOOL|2|*****", Wizard.Row(list, 9));
                Assert.Equal("DO_0|0X|BOOL|17|*****", Wizard.Row(list, 10));
                string[] text = Wizard.DeviceText(page);
                Assert.Equal("   ADAM-6000", text[1]);
                Assert.Equal("   Adam6024", text[3]);
                // An ADAM-6000 shows its address as a unit identifier, alongside the IP address
                // and port.
                Assert.Contains("   Unit identifier -- 3", text);
                Assert.Contains("   IP address -- 127.0.0.1", text);
                Assert.Contains("   TCP port -- 502", text);
                Assert.Contains("   Suspend period :4000", text);
            }
        }

        /// <summary>
        /// The register and coil starts shift with the module's channel counts rather than staying
        /// fixed.
        /// </summary>
        [Fact]
        public void Adam6000AddressesFollowTheChannelCounts()
        {
            // No AI: the AO registers start at 1.
            WizardData wd = Wizard.NewData(AdamDeviceType.MicroDCS);
            wd.Adam6000ModuleType = Adam6000Type.Adam6224;
            using (Form4XXXAIO_Mod page = AnalogPage(wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal("AO_0|4X|UINT|1|<Not Assigned>", Wizard.Row(list, 0));
                Assert.Equal("DI_0|0X|BOOL|1|*****", Wizard.Row(list, 4));
            }

            // 12 DI, 2 DO and 2 counters: the counters after 24 DI registers, their coils after 48.
            wd.Adam6000ModuleType = Adam6000Type.Adam6051;
            using (Form4XXXAIO_Mod page = AnalogPage(wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(24, list.Items.Count);
                Assert.Equal("CNT_0|4X|UDINT|25|<Not Assigned>", Wizard.Row(list, 0));
                Assert.Equal("CNT_1|4X|UDINT|27|<Not Assigned>", Wizard.Row(list, 1));
                Assert.Equal("DI_11|0X|BOOL|12|*****", Wizard.Row(list, 13));
                Assert.Equal("DO_1|0X|BOOL|18|*****", Wizard.Row(list, 15));
                // After the outputs come four status coils per counter, in the order Counting,
                // ResetCnt, Overflow and DILatch, starting at 81. Counter 0 uses 81 to 84 and
                // counter 1 uses 85 to 88, on rows 16 to 23.
                Assert.Equal("Counting_0|0X|BOOL|81|*****", Wizard.Row(list, 16));
                Assert.Equal("ResetCnt_0|0X|BOOL|82|*****", Wizard.Row(list, 17));
                Assert.Equal("Overflow_0|0X|BOOL|83|*****", Wizard.Row(list, 18));
                Assert.Equal("DILatch_0|0X|BOOL|84|*****", Wizard.Row(list, 19));
                Assert.Equal("DILatch_1|0X|BOOL|88|*****", Wizard.Row(list, 23));
            }
        }

        /// <summary>
        /// The two counters take two registers each, at 1 and 3, and the outputs keep the
        /// single-module coil start of 17. The six flag rows are grouped by kind rather than by
        /// channel. They are addressed 101 to 106, the AdamLocation values of BOOL_Counting_Ch0 to
        /// BOOL_ResetCounter_Ch1.
        /// </summary>
        [Fact]
        public void Adam4080PageListsCountersOutputsAndTheSixFlags()
        {
            WizardData wd = Wizard.NewData(AdamDeviceType.Adam4000);
            wd.Adam4000ModuleType = Adam4000Type.Adam4080;
            wd.m_IdxConv4k[1] = 1;
            using (Form4XXXAIO_Mod page = AnalogPage(wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(10, list.Items.Count);
                Assert.Equal("Cnt_0|UDINT_Counter|UDINT|1|<Not Assigned>", Wizard.Row(list, 0));
                // m_IdxConv4k[1] = 1 puts the first conversion on the second counter.
                Assert.Equal("Cnt_1|UDINT_Counter|UDINT|3|Conv1", Wizard.Row(list, 1));
                Assert.Equal("DO_0|BOOL_DO|BOOL|17|*****", Wizard.Row(list, 2));
                Assert.Equal("DO_1|BOOL_DO|BOOL|18|*****", Wizard.Row(list, 3));
                Assert.Equal("Counting_0|BOOL_Counting_Ch0|BOOL|101|*****", Wizard.Row(list, 4));
                Assert.Equal("Counting_1|BOOL_Counting_Ch1|BOOL|102|*****", Wizard.Row(list, 5));
                Assert.Equal("Overflow_0|BOOL_Overflow_Ch0|BOOL|103|*****", Wizard.Row(list, 6));
                Assert.Equal("Overflow_1|BOOL_Overflow_Ch1|BOOL|104|*****", Wizard.Row(list, 7));
                Assert.Equal("ResetCnt_0|BOOL_ResetCounter_Ch0|BOOL|105|*****", Wizard.Row(list, 8));
                Assert.Equal("ResetCnt_1|BOOL_ResetCounter_Ch1|BOOL|106|*****", Wizard.Row(list, 9));
                string[] text = Wizard.DeviceText(page);
                Assert.Equal("   ADAM-4000", text[1]);
                Assert.Equal("   Adam4080", text[3]);
                Assert.Contains("   Address -- 3", text);
                // An ADAM-4000 shows a bus address and no network settings.
                Assert.DoesNotContain("   TCP port -- 502", text);
            }
        }

        /// <summary>
        /// The ADAM-4080D gets the same ten rows as the ADAM-4080. The ADAM-4017, with 8 analog
        /// inputs only, gets 8 rows and no flags.
        /// </summary>
        [Fact]
        public void OnlyTheAdam4080ModulesHaveTheFlagRows()
        {
            WizardData wd = Wizard.NewData(AdamDeviceType.Adam4000);
            wd.Adam4000ModuleType = Adam4000Type.Adam4080D;
            using (Form4XXXAIO_Mod page = AnalogPage(wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(10, list.Items.Count);
                Assert.Equal("Cnt_0|UDINT_Counter|UDINT|1|<Not Assigned>", Wizard.Row(list, 0));
                Assert.Equal("ResetCnt_1|BOOL_ResetCounter_Ch1|BOOL|106|*****", Wizard.Row(list, 9));
            }

            wd.Adam4000ModuleType = Adam4000Type.Adam4017;
            using (Form4XXXAIO_Mod page = AnalogPage(wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(8, list.Items.Count);
                Assert.Equal("AI_7|UINT_AI|UINT|8|<Not Assigned>", Wizard.Row(list, 7));
            }
        }

        /// <summary>
        /// The digital page lists inputs from coil 1 and outputs from coil 17, with no conversion
        /// column. That gives 7 + 8 = 15 rows for the ADAM-4050 and 12 + 6 = 18 for the ADAM-6050.
        /// </summary>
        [Fact]
        public void DigitalPageListsInputsThenOutputsAndTheDeviceOfEachFamily()
        {
            WizardData wd = Wizard.NewData(AdamDeviceType.Adam4000);
            wd.Adam4000ModuleType = Adam4000Type.Adam4050;
            using (Form4XXXDIO_Mod page = new Form4XXXDIO_Mod(ref wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(15, list.Items.Count);
                Assert.Equal("DI_0|BOOL_DI|BOOL|1", Wizard.Row(list, 0));
                Assert.Equal("DI_6|BOOL_DI|BOOL|7", Wizard.Row(list, 6));
                Assert.Equal("DO_0|BOOL_DO|BOOL|17", Wizard.Row(list, 7));
                Assert.Equal("DO_7|BOOL_DO|BOOL|24", Wizard.Row(list, 14));
                string[] text = Wizard.DeviceText(page);
                Assert.Equal("   ADAM-4000", text[1]);
                Assert.Equal("   Adam4050", text[3]);
                Assert.Contains("   Address -- 3", text);
            }

            // A fresh WizardData for the second family, so nothing from the ADAM-4000 case carries
            // over.
            wd = Wizard.NewData(AdamDeviceType.MicroDCS);
            wd.Adam6000ModuleType = Adam6000Type.Adam6050;
            using (Form4XXXDIO_Mod page = new Form4XXXDIO_Mod(ref wd))
            {
                ListView list = Wizard.Show(page);
                Assert.Equal(18, list.Items.Count);
                Assert.Equal("DI_11|BOOL_DI|BOOL|12", Wizard.Row(list, 11));
                Assert.Equal("DO_0|BOOL_DO|BOOL|17", Wizard.Row(list, 12));
                string[] text = Wizard.DeviceText(page);
                Assert.Equal("   ADAM-6000", text[1]);
                Assert.Equal("   Adam6050", text[3]);
                Assert.Contains("   IP address -- 127.0.0.1", text);
                Assert.Contains("   TCP port -- 502", text);
            }
        }
    }
}
