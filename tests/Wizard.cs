using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdamOPC.FormWizard.Tests
{
    /// <summary>
    /// Does the wizard's part for the tests: a WizardData, the device tree with two conversions
    /// under Nodes[1], the slot tree, and the page shown so that its Load runs.
    /// </summary>
    internal class Wizard
    {
        internal static WizardData NewData(AdamDeviceType i_Type)
        {
            WizardData wd = new WizardData();
            wd.AdamDeviceType = i_Type;
            wd.m_strDvzName = "Dev";
            wd.m_iAddr = 3;
            wd.m_strIP = "127.0.0.1";
            wd.m_iTCPPort = 502;
            wd.m_iTimeout_Read = 1000;
            wd.m_iTimeout_Write = 2000;
            wd.m_iTimeout_Suspend = 3;
            wd.m_iTimeout_Period = 4000;
            for (int i = 0; i < wd.m_Slot_Names.Length; i++)
                wd.m_Slot_Names[i] = "S" + i.ToString();
            return wd;
        }

        internal static TreeView DeviceTree()
        {
            TreeView treeView = new TreeView();
            treeView.Nodes.Add("Dev");
            treeView.Nodes.Add("Conversions");
            treeView.Nodes[1].Nodes.Add("Conv1");
            treeView.Nodes[1].Nodes.Add("Conv2");
            return treeView;
        }

        /// <summary>
        /// A root with a node per given slot, its Tag the slot index; the node of i_iSelected is
        /// selected.
        /// </summary>
        internal static TreeView SlotTree(WizardData i_WD, int i_iSelected, params int[] i_iSlots)
        {
            TreeView treeView = new TreeView();
            TreeNode rack = treeView.Nodes.Add("Dev");
            foreach (int i in i_iSlots)
            {
                TreeNode node = rack.Nodes.Add(i_WD.m_Slot_Names[i]);
                node.Tag = i;
                if (i == i_iSelected)
                    treeView.SelectedNode = node;
            }
            return treeView;
        }

        internal static ListView Show(Form i_Page)
        {
            i_Page.Show();
            return (ListView)Find(i_Page, "listViewInfo");
        }

        internal static Control Find(Form i_Page, string i_strName)
        {
            return i_Page.Controls.Find(i_strName, true)[0];
        }

        /// <summary>
        /// The texts of a row's cells, joined by '|'.
        /// </summary>
        internal static string Row(ListView i_listView, int i_iRow)
        {
            string[] strCells = new string[i_listView.Items[i_iRow].SubItems.Count];
            for (int i = 0; i < strCells.Length; i++)
                strCells[i] = i_listView.Items[i_iRow].SubItems[i].Text;
            return String.Join("|", strCells);
        }

        internal static string[] DeviceText(Form i_Page)
        {
            return ((TextBoxBase)Find(i_Page, "txtDvzInfo")).Lines;
        }

        /// <summary>
        /// Clicks the button and closes the message box that the click opens; returns its caption,
        /// or null when none opened.
        /// </summary>
        internal static string ClickForMessage(Form i_Page, string i_strButton)
        {
            string strCaption = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form != i_Page && form.Modal)
                    {
                        strCaption = form.Text;
                        timer.Stop();
                        form.Close();
                        break;
                    }
                }
            };
            timer.Start();
            ((Button)Find(i_Page, i_strButton)).PerformClick();
            timer.Stop();
            return strCaption;
        }
    }
}
