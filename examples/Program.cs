// Does the wizard's part for one page: fills a WizardData and the two trees that the wizard
// hands in, then shows the page.
using System;
using System.Windows.Forms;
using Advantech.Adam;
using AdamOPC;
using AdamOPC.FormWizard;

namespace FormWizardExample
{
    public class Program
    {
        /// <summary>
        /// Windows Forms needs the single-threaded apartment on the thread that calls
        /// Application.Run.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // With no arguments, only the usage is printed and no page opens.
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: FormWizardExample.exe PAGE [FAMILY] [SLOT]");
                Console.WriteLine("  Form4XXXAIO_Mod   [adam4000 | adam6000]");
                Console.WriteLine("  Form4XXXDIO_Mod   [adam4000 | adam6000]");
                Console.WriteLine("  Form5XXXAIO_Mod   [adam5000 | apax] [0 analog (default) | 1 counter]");
                Console.WriteLine("  Form5XXXDIO_Mod   [adam5000 | apax] [2 digital (default)]");
                Console.WriteLine("  Form5kSlotsFinish [adam5000 | apax]");
                return;
            }
            string strPage = args[0];
            // Without a family, a page name starting with "Form4" picks adam4000 and any other
            // name picks adam5000, so "Form5kSlotsFinish" alone shows an ADAM-5000/485 rack.
            string strFamily = (args.Length > 1) ? args[1] : (strPage.StartsWith("Form4") ? "adam4000" : "adam5000");
            // int.Parse throws on a slot that is not a number. Without a slot, an AIO page gets
            // slot 0, where the analog module sits, and any other page gets slot 2, the digital
            // module. Slot 1, the counter module, has to be asked for.
            int iSlot = (args.Length > 2) ? int.Parse(args[2]) : (strPage.Contains("AIO") ? 0 : 2);

            WizardData wd = new WizardData();
            // "adam6000" gives "ADAM6000_1", which is also the text of the root node of both trees
            // below.
            wd.m_strDvzName = strFamily.ToUpper() + "_1";
            wd.m_iAddr = 1;
            wd.m_iTimeout_Read = 1000;
            wd.m_iTimeout_Write = 1000;
            wd.m_iTimeout_Suspend = 3;
            wd.m_iTimeout_Period = 10000;
            // Values 1 and 2 point at the first and second child of the device tree's Nodes[1],
            // Scale_0_100 and Celsius_to_Fahrenheit. Rows 0 and 1 of a single module and channels
            // 0 and 1 of slot 0 take them.
            wd.m_IdxConv4k[0] = 1;
            wd.m_IdxConv4k[1] = 2;
            wd.m_Slot_IdxConv[0][0] = 1;
            wd.m_Slot_IdxConv[0][1] = 2;
            // Only the two network families get an IP address and port; the others keep the empty
            // IP and port 0.
            if (strFamily == "adam6000" || strFamily == "apax")
            {
                wd.m_strIP = "127.0.0.1";
                wd.m_iTCPPort = 502;
            }
            // Any family string other than the first three, including a typo, ends in the APAX
            // case.
            switch (strFamily)
            {
                case "adam4000":
                    wd.AdamDeviceType = AdamDeviceType.Adam4000;
                    // An AIO page gets the ADAM-4080 or ADAM-6024; any other page gets the digital
                    // ADAM-4050 or ADAM-6050.
                    wd.Adam4000ModuleType = strPage.Contains("AIO") ? Adam4000Type.Adam4080 : Adam4000Type.Adam4050;
                    break;
                case "adam6000":
                    wd.AdamDeviceType = AdamDeviceType.MicroDCS;
                    wd.Adam6000ModuleType = strPage.Contains("AIO") ? Adam6000Type.Adam6024 : Adam6000Type.Adam6050;
                    break;
                case "adam5000":
                    // An ADAM-5000/485 rack: analog, counter and digital modules in slots 0 to 2.
                    wd.AdamDeviceType = AdamDeviceType.Adam5000;
                    wd.Adam5000ModuleType = Adam5000Type.Adam5000;
                    wd.Adam5000ModuleTypes[0] = Adam5000Type.Adam5017;
                    wd.Adam5000ModuleTypes[1] = Adam5000Type.Adam5080;
                    wd.Adam5000ModuleTypes[2] = Adam5000Type.Adam5055S;
                    break;
                default:
                    // An APAX-5000 rack in the same order; the analog and counter modules share
                    // the 4X block.
                    wd.AdamDeviceType = AdamDeviceType.Apax5000;
                    wd.Apax5000ModuleTypes[0] = Apax5000Type.Apax5017;
                    wd.Apax5000ModuleTypes[1] = Apax5000Type.Apax5080;
                    wd.Apax5000ModuleTypes[2] = Apax5000Type.Apax5045;
                    // The APAX-5017 in slot 0 has 12 analog inputs
                    // (WizardData.AnalogInput_GetChannelTotal) at registers 1 to 12, so the
                    // counter slot starts at 13.
                    wd.m_Slot_Addrs4X[1] = 13;
                    break;
            }

            // The device tree's second root node holds the conversions.
            TreeView treeView = new TreeView();
            // Order matters: the device goes in as Nodes[0], so the conversions land at Nodes[1],
            // where the conversion indexes point.
            treeView.Nodes.Add(wd.m_strDvzName);
            treeView.Nodes.Add("Conversions");
            treeView.Nodes[1].Nodes.Add("Scale_0_100");
            treeView.Nodes[1].Nodes.Add("Celsius_to_Fahrenheit");

            // The slot tree has a node per occupied slot, its Tag the slot index.
            TreeView treeView5kSlot = new TreeView();
            TreeNode rack = treeView5kSlot.Nodes.Add(wd.m_strDvzName);
            // Slots 0 to 2 are added whatever the family. Their names also go into m_Slot_Names,
            // so the tree text and the data agree.
            for (int i = 0; i < 3; i++)
            {
                wd.m_Slot_Names[i] = "Slot" + i.ToString();
                TreeNode node = rack.Nodes.Add(wd.m_Slot_Names[i]);
                node.Tag = i;
                // A slot outside 0 to 2 leaves no node selected.
                if (i == iSlot)
                    treeView5kSlot.SelectedNode = node;
            }

            Form page;
            // Any page name not listed here opens Form5kSlotsFinish.
            switch (strPage)
            {
                case "Form4XXXAIO_Mod":
                    page = new Form4XXXAIO_Mod(ref wd, ref treeView);
                    break;
                case "Form4XXXDIO_Mod":
                    // The digital page takes neither tree.
                    page = new Form4XXXDIO_Mod(ref wd);
                    break;
                case "Form5XXXAIO_Mod":
                    page = new Form5XXXAIO_Mod(ref wd, iSlot, ref treeView5kSlot, ref treeView);
                    break;
                case "Form5XXXDIO_Mod":
                    page = new Form5XXXDIO_Mod(ref wd, iSlot, ref treeView5kSlot);
                    break;
                default:
                    page = new Form5kSlotsFinish(ref wd, ref treeView);
                    break;
            }
            // Application.Run returns when the page closes, and Main then ends.
            Application.Run(page);
        }
    }
}
