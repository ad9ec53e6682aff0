/*
 * Shows and edits one slot's channel settings in a wizard: the slot name, a starting address and a
 * conversion assigned to each channel. The constructor stores the wizard data, the slot index and
 * two tree views, then fills the conversion list from the children of treeView.Nodes[1].
 * RefreshConfiguration rebuilds the channel table whenever the form loads or the slot changes. The
 * Apply buttons and the select-all box write edits back into the m_Slot_Names, m_Slot_Addrs4X and
 * m_Slot_IdxConv arrays of the wizard data. A conversion is stored as its combo index, where 0
 * means "<Not Assigned>" and n means tree node n-1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AdamOPC.FormWizard
{
    public class Form5XXXAIO_Mod : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gbxInfo;
        private System.Windows.Forms.ListView listViewInfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.GroupBox gbxConv;
        private System.Windows.Forms.Button btnConfChecked;
        private System.Windows.Forms.CheckBox chkBoxAll;
        private System.Windows.Forms.ComboBox cbxConv;
        private System.Windows.Forms.GroupBox gbxAddr;
        private System.Windows.Forms.NumericUpDown numUpDownAddr;
        private System.Windows.Forms.Button btnAddr;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnConfName;
        
        /// <summary>
        /// Holds the per-slot arrays this form reads and writes; each one is indexed by m_iIdx.
        /// </summary>
        private WizardData    m_WD;
        /// <summary>
        /// Index of the slot being shown; it changes through RefreshConfiguration(int).
        /// </summary>
        private int			  m_iIdx;
        private int   m_iChTotal_AI;
        private int   m_iChTotal_AO;
        private int   m_iChTotal_CNT;
        /// <summary>
        /// Sum of the AI, AO and counter totals; btnAddr_Click uses it as the number of table rows
        /// to renumber.
        /// </summary>
        private int			  m_iChTotal;
        private System.Windows.Forms.TreeView treeView5kSlot;
        private System.Windows.Forms.TreeView treeView;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxInfo = new System.Windows.Forms.GroupBox();
            this.listViewInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.gbxConv = new System.Windows.Forms.GroupBox();
            this.btnConfChecked = new System.Windows.Forms.Button();
            this.chkBoxAll = new System.Windows.Forms.CheckBox();
            this.cbxConv = new System.Windows.Forms.ComboBox();
            this.gbxAddr = new System.Windows.Forms.GroupBox();
            this.numUpDownAddr = new System.Windows.Forms.NumericUpDown();
            this.btnAddr = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnConfName = new System.Windows.Forms.Button();
            this.gbxInfo.SuspendLayout();
            this.gbxConv.SuspendLayout();
            this.gbxAddr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownAddr)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxInfo
            // 
            this.gbxInfo.Controls.Add(this.listViewInfo);
            this.gbxInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxInfo.Location = new System.Drawing.Point(0, 106);
            this.gbxInfo.Name = "gbxInfo";
            this.gbxInfo.Size = new System.Drawing.Size(480, 254);
            this.gbxInfo.TabIndex = 34;
            this.gbxInfo.TabStop = false;
            this.gbxInfo.Text = "DataItems Configuration";
            // 
            // listViewInfo
            // 
            this.listViewInfo.CheckBoxes = true;
            this.listViewInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listViewInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewInfo.FullRowSelect = true;
            this.listViewInfo.Location = new System.Drawing.Point(3, 18);
            this.listViewInfo.Name = "listViewInfo";
            this.listViewInfo.Size = new System.Drawing.Size(474, 233);
            this.listViewInfo.TabIndex = 57;
            this.listViewInfo.UseCompatibleStateImageBehavior = false;
            this.listViewInfo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channel";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Location";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 56;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Address";
            this.columnHeader4.Width = 72;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Conversion";
            this.columnHeader5.Width = 200;
            // 
            // gbxConv
            // 
            this.gbxConv.Controls.Add(this.btnConfChecked);
            this.gbxConv.Controls.Add(this.chkBoxAll);
            this.gbxConv.Controls.Add(this.cbxConv);
            this.gbxConv.Location = new System.Drawing.Point(150, 42);
            this.gbxConv.Name = "gbxConv";
            this.gbxConv.Size = new System.Drawing.Size(327, 58);
            this.gbxConv.TabIndex = 35;
            this.gbxConv.TabStop = false;
            this.gbxConv.Text = "Channel Conversions";
            // 
            // btnConfChecked
            // 
            this.btnConfChecked.Location = new System.Drawing.Point(257, 21);
            this.btnConfChecked.Name = "btnConfChecked";
            this.btnConfChecked.Size = new System.Drawing.Size(64, 24);
            this.btnConfChecked.TabIndex = 58;
            this.btnConfChecked.Text = "Apply";
            this.btnConfChecked.UseVisualStyleBackColor = true;
            this.btnConfChecked.Click += new System.EventHandler(this.btnConfChecked_Click);
            // 
            // chkBoxAll
            // 
            this.chkBoxAll.AutoSize = true;
            this.chkBoxAll.Location = new System.Drawing.Point(6, 26);
            this.chkBoxAll.Name = "chkBoxAll";
            this.chkBoxAll.Size = new System.Drawing.Size(65, 16);
            this.chkBoxAll.TabIndex = 55;
            this.chkBoxAll.Text = "Select all";
            this.chkBoxAll.UseVisualStyleBackColor = true;
            this.chkBoxAll.CheckedChanged += new System.EventHandler(this.chkBoxAll_CheckedChanged);
            // 
            // cbxConv
            // 
            this.cbxConv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxConv.FormattingEnabled = true;
            this.cbxConv.Location = new System.Drawing.Point(77, 21);
            this.cbxConv.Name = "cbxConv";
            this.cbxConv.Size = new System.Drawing.Size(174, 20);
            this.cbxConv.TabIndex = 56;
            // 
            // gbxAddr
            // 
            this.gbxAddr.Controls.Add(this.numUpDownAddr);
            this.gbxAddr.Controls.Add(this.btnAddr);
            this.gbxAddr.Location = new System.Drawing.Point(0, 42);
            this.gbxAddr.Name = "gbxAddr";
            this.gbxAddr.Size = new System.Drawing.Size(144, 58);
            this.gbxAddr.TabIndex = 36;
            this.gbxAddr.TabStop = false;
            this.gbxAddr.Text = "Starting Address";
            // 
            // numUpDownAddr
            // 
            this.numUpDownAddr.Location = new System.Drawing.Point(6, 21);
            this.numUpDownAddr.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUpDownAddr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownAddr.Name = "numUpDownAddr";
            this.numUpDownAddr.Size = new System.Drawing.Size(61, 22);
            this.numUpDownAddr.TabIndex = 53;
            this.numUpDownAddr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnAddr
            // 
            this.btnAddr.Location = new System.Drawing.Point(73, 21);
            this.btnAddr.Name = "btnAddr";
            this.btnAddr.Size = new System.Drawing.Size(64, 24);
            this.btnAddr.TabIndex = 54;
            this.btnAddr.Text = "Apply";
            this.btnAddr.UseVisualStyleBackColor = true;
            this.btnAddr.Click += new System.EventHandler(this.btnAddr_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(53, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(137, 22);
            this.txtName.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 40;
            this.label3.Text = "Name:";
            // 
            // btnConfName
            // 
            this.btnConfName.Location = new System.Drawing.Point(196, 12);
            this.btnConfName.Name = "btnConfName";
            this.btnConfName.Size = new System.Drawing.Size(64, 24);
            this.btnConfName.TabIndex = 52;
            this.btnConfName.Text = "Apply";
            this.btnConfName.UseVisualStyleBackColor = true;
            this.btnConfName.Click += new System.EventHandler(this.btnConfName_Click);
            // 
            // Form5XXXAIO_Mod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnConfName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gbxAddr);
            this.Controls.Add(this.gbxConv);
            this.Controls.Add(this.gbxInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form5XXXAIO_Mod";
            this.Text = "Form5XXXAIO_Mod";
            this.Load += new System.EventHandler(this.Form5XXXAIO_Mod_Load);
            this.gbxInfo.ResumeLayout(false);
            this.gbxConv.ResumeLayout(false);
            this.gbxConv.PerformLayout();
            this.gbxAddr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownAddr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before InitialControl fills
        /// cbxConv and the column headers are renamed.
        /// </summary>
        public Form5XXXAIO_Mod
			(ref WizardData i_WizardData, int i_iIdx, ref TreeView i_treeView5kSlot, ref TreeView i_treeView)
        {
            InitializeComponent();

            m_WD		         = i_WizardData;
            m_iIdx		         = i_iIdx;
			treeView5kSlot       = i_treeView5kSlot;
            treeView             = i_treeView;
            InitialControl();

            // The starting-address group is hidden here, so numUpDownAddr and btnAddr stay out of
            // view even though RefreshConfiguration still sets the value.
            this.gbxAddr.Visible = false;
            this.columnHeader3.Text = "Data Type";
            this.columnHeader4.Text = "Location Address";
        }

        private void InitialControl()
        {
            this.cbxConv.Items.Add("<Not Assigned>");
            // Combo position n+1 holds tree node n, which is the same offset RefreshConfiguration
            // undoes with "- 1" when it shows a stored conversion.
            for (int i = 0; i < treeView.Nodes[1].Nodes.Count; i++)
            {
                this.cbxConv.Items.Add(treeView.Nodes[1].Nodes[i].Text);
            }
            this.cbxConv.SelectedIndex = 0;
        }

		private void Form5XXXAIO_Mod_Load(object sender, System.EventArgs e)
		{
			RefreshConfiguration();
		}

        private void RefreshConfiguration()
        {
            // Channel totals come from the Apax lookups for Apax5000 devices; the table rows below
            // always use Adam5000ModuleTypes.
            if (AdamDeviceType.Apax5000 == m_WD.AdamDeviceType)
            {
                m_iChTotal_AI  = WizardData.AnalogInput_GetChannelTotal(m_WD.Apax5000ModuleTypes[m_iIdx]);
                m_iChTotal_AO  = WizardData.AnalogOutput_GetChannelTotal(m_WD.Apax5000ModuleTypes[m_iIdx]);
                m_iChTotal_CNT = WizardData.Counter_GetChannelTotal(m_WD.Apax5000ModuleTypes[m_iIdx]);
            }
            else
            {
                m_iChTotal_AI  = Advantech.Adam.AnalogInput.GetChannelTotal(m_WD.Adam5000ModuleTypes[m_iIdx]);
                m_iChTotal_AO  = Advantech.Adam.AnalogOutput.GetChannelTotal(m_WD.Adam5000ModuleTypes[m_iIdx]);
                m_iChTotal_CNT = Advantech.Adam.Counter.GetChannelTotal(m_WD.Adam5000ModuleTypes[m_iIdx]);
            }

            m_iChTotal = m_iChTotal_AI + m_iChTotal_AO + m_iChTotal_CNT;

			// Rows are addressed by position (Items[i], Items[i + k]), so the list must start
			// empty for those indices to match the added rows.
			listViewInfo.Items.Clear();
            int k = 0;
            int idxOPCSupport = Advantech.CompOPC.CompMDB.GetIdx_AdamOpcSupport(m_WD.Adam5000ModuleTypes[m_iIdx]);

            if (m_WD.Adam5000ModuleTypes[m_iIdx] == Advantech.Adam.Adam5000Type.Adam5024)
            {
                for (int i = 0; i < m_iChTotal_AO; ++i)
                {
                    Advantech.CompOPC.AdamLocation location;
                    int iAddr, iDataType;
                    Advantech.CompOPC.CompMDB.GetAdamLocationInfo(
                        idxOPCSupport,
                        Advantech.CompOPC.CompMDB.GetCbx_AdamModuleTypeIndex(idxOPCSupport, "AO"),
                        i,
                        m_iIdx,
                        out location,
                        out iAddr,
                        out iDataType);

                    listViewInfo.Items.Add("AO_" + i.ToString());
                    listViewInfo.Items[i].SubItems.Add(location.ToString());
                    listViewInfo.Items[i].SubItems.Add(Advantech.CompOPC.CompMDB.GetModbusDataTypeStringbyIndex(iDataType));
                    listViewInfo.Items[i].SubItems.Add(iAddr.ToString());
                    // Stored value 0 shows "<Not Assigned>"; for example, a stored 3 shows the
                    // text of treeView.Nodes[1].Nodes[2].
                    if (m_WD.m_Slot_IdxConv[m_iIdx][i] == 0)
                        listViewInfo.Items[i].SubItems.Add("<Not Assigned>");
                    else
                        listViewInfo.Items[i].SubItems.Add(treeView.Nodes[1].Nodes[m_WD.m_Slot_IdxConv[m_iIdx][i] - 1].Text);
                }
            }
            else if ((m_WD.Adam5000ModuleTypes[m_iIdx] == Advantech.Adam.Adam5000Type.Adam5080) ||
                     (m_WD.Adam5000ModuleTypes[m_iIdx] == Advantech.Adam.Adam5000Type.Adam5081))
            {
                for (int i = 0; i < m_iChTotal_CNT; ++i)
                {
                    Advantech.CompOPC.AdamLocation location;
                    int iAddr, iDataType;
                    // The counter value rows use the "AI" module type index when looking up
                    // location, address and data type.
                    Advantech.CompOPC.CompMDB.GetAdamLocationInfo(
                        idxOPCSupport,
                        Advantech.CompOPC.CompMDB.GetCbx_AdamModuleTypeIndex(idxOPCSupport, "AI"),
                        i,
                        m_iIdx,
                        out location,
                        out iAddr,
                        out iDataType);

                    listViewInfo.Items.Add("Cnt_" + i.ToString());
                    listViewInfo.Items[i].SubItems.Add(location.ToString());
                    listViewInfo.Items[i].SubItems.Add(Advantech.CompOPC.CompMDB.GetModbusDataTypeStringbyIndex(iDataType));
                    listViewInfo.Items[i].SubItems.Add(iAddr.ToString());
                    if (m_WD.m_Slot_IdxConv[m_iIdx][i] == 0) listViewInfo.Items[i].SubItems.Add("<Not Assigned>");
                    else listViewInfo.Items[i].SubItems.Add(treeView.Nodes[1].Nodes[m_WD.m_Slot_IdxConv[m_iIdx][i] - 1].Text);
                }

                // k is the row where the next block starts; with 3 counter channels, Counting rows
                // are 3–5, Overflow rows 6–8 and ResetCnt rows 9–11.
                k = k + m_iChTotal_CNT; //counting
                // Each BOOL block restarts at m_iIdx × 1000 and pre-increments, so slot 2 with 3
                // channels shows addresses 2001, 2002 and 2003 in every block.
                int slotAddr = m_iIdx * 1000;
                for (int i = 0; i < m_iChTotal_CNT; ++i)
                {
                    slotAddr++;
                    listViewInfo.Items.Add("Counting_" + i.ToString());
                    // Counting locations start at 10800 for Adam5080 and at 10810 otherwise, plus
                    // the channel number.
                    int iLocation = (m_WD.Adam5000ModuleTypes[m_iIdx] == Advantech.Adam.Adam5000Type.Adam5080) ? 10800 + i : 10810 + i;
                    listViewInfo.Items[i + k].SubItems.Add(((Advantech.CompOPC.AdamLocation)iLocation).ToString());
                    listViewInfo.Items[i + k].SubItems.Add("BOOL");
                    listViewInfo.Items[i + k].SubItems.Add(slotAddr.ToString());
                    // These status rows take no conversion, so the column shows "*****".
                    listViewInfo.Items[i + k].SubItems.Add("*****");
                }

                k = k + m_iChTotal_CNT;
                slotAddr = m_iIdx * 1000;
                for (int i = 0; i < m_iChTotal_CNT; ++i)
                {
                    slotAddr++;
                    listViewInfo.Items.Add("Overflow_" + i.ToString());//Overflow 
                    // Overflow locations use base 12800 for Adam5080 and 12810 otherwise, plus the
                    // channel number.
                    if (m_WD.Adam5000ModuleTypes[m_iIdx] == Advantech.Adam.Adam5000Type.Adam5080) listViewInfo.Items[i + k].SubItems.Add(((Advantech.CompOPC.AdamLocation)12800 + i).ToString());
                    else listViewInfo.Items[i + k].SubItems.Add(((Advantech.CompOPC.AdamLocation)12810 + i).ToString());
                    listViewInfo.Items[i + k].SubItems.Add("BOOL");
                    listViewInfo.Items[i + k].SubItems.Add(slotAddr.ToString());
                    listViewInfo.Items[i + k].SubItems.Add("*****");

                }

                k = k + m_iChTotal_CNT;
                slotAddr = m_iIdx * 1000;
                for (int i = 0; i < m_iChTotal_CNT; ++i)
                {
                    slotAddr++;
                    listViewInfo.Items.Add("ResetCnt_" + i.ToString());
                    // Reset locations start at 11800 for Adam5080 and at 11810 otherwise, plus the
                    // channel number.
                    int iLocation = (m_WD.Adam5000ModuleTypes[m_iIdx] == Advantech.Adam.Adam5000Type.Adam5080) ? 11800 + i : 11810 + i;
                    listViewInfo.Items[i + k].SubItems.Add(((Advantech.CompOPC.AdamLocation)iLocation).ToString());
                    listViewInfo.Items[i + k].SubItems.Add("BOOL");
                    listViewInfo.Items[i + k].SubItems.Add(slotAddr.ToString());
                    listViewInfo.Items[i + k].SubItems.Add("*****");
                }//ResetCnt
            }
            else
            {
                for (int i = 0; i < m_iChTotal_AI; ++i)
                {
                    Advantech.CompOPC.AdamLocation location;
                    int iAddr, iDataType;
                    Advantech.CompOPC.CompMDB.GetAdamLocationInfo(
                        idxOPCSupport,
                        Advantech.CompOPC.CompMDB.GetCbx_AdamModuleTypeIndex(idxOPCSupport, "AI"),
                        i,
                        m_iIdx,
                        out location,
                        out iAddr,
                        out iDataType);

                    listViewInfo.Items.Add("AI_" + i.ToString());
                    listViewInfo.Items[i].SubItems.Add(location.ToString());
                    listViewInfo.Items[i].SubItems.Add(Advantech.CompOPC.CompMDB.GetModbusDataTypeStringbyIndex(iDataType));
                    listViewInfo.Items[i].SubItems.Add(iAddr.ToString());
                    if (m_WD.m_Slot_IdxConv[m_iIdx][i] == 0)
                        listViewInfo.Items[i].SubItems.Add("<Not Assigned>");
                    else
                        listViewInfo.Items[i].SubItems.Add(treeView.Nodes[1].Nodes[m_WD.m_Slot_IdxConv[m_iIdx][i] - 1].Text);
                }
            }


			// New rows start unchecked; the checkbox is cleared so it matches them.
			chkBoxAll.Checked       = false;					//select/unselect-all
			cbxConv.SelectedIndex   = 0;					//set as "<Not Assigned>"
            // NumericUpDown throws if the stored address falls outside its 1–65535 range.
            numUpDownAddr.Value     = m_WD.m_Slot_Addrs4X[m_iIdx];		//slot starting address
            txtName.Text            = m_WD.m_Slot_Names[m_iIdx];		//slot name

        }

        /// <summary>
        /// Switches the form to another slot and rebuilds every control from that slot's stored
        /// data.
        /// </summary>
        public void RefreshConfiguration(int i_iIdx)
        {
            m_iIdx = i_iIdx;
            RefreshConfiguration();
        }

        private void btnConfName_Click(object sender, System.EventArgs e)
		{
			// Checks the sibling nodes of the selected slot node. The node whose Tag equals m_iIdx
			// is skipped, so a slot may keep its own name. This needs a selected node that has a
			// parent, and each sibling Tag must unbox to int.
			for (int i = 0; i < treeView5kSlot.SelectedNode.Parent.Nodes.Count; i++)
			{	
				if ((int)treeView5kSlot.SelectedNode.Parent.Nodes[i].Tag != m_iIdx && 
					txtName.Text == treeView5kSlot.SelectedNode.Parent.Nodes[i].Text)
				{
					string strMsg = "The name you specified already exists. Specify a different name.";
                    string strTitle = "Exception";
                    // On a duplicate name, neither the tree node nor m_Slot_Names is changed.
                    MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}    

			// The tree label and the stored name are both updated so they stay the same.
			treeView5kSlot.SelectedNode.Text = txtName.Text;
			m_WD.m_Slot_Names[m_iIdx]       = txtName.Text;
		}

		private void btnAddr_Click(object sender, System.EventArgs e)
		{
            m_WD.m_Slot_Addrs4X[m_iIdx] = (int)numUpDownAddr.Value;
			
			int addr;
			for (int i = 0; i < m_iChTotal; i++)
			{
				// Counter modules advance two addresses per row, so a start of 100 gives 100, 102,
				// 104; other modules advance one per row.
				if (m_iChTotal_CNT > 0) addr = m_WD.m_Slot_Addrs4X[m_iIdx] + (i * 2);	//Discontinued address for counter
				else                    addr = m_WD.m_Slot_Addrs4X[m_iIdx] + i;
				// Column 3 is the address column; only the first m_iChTotal rows are renumbered.
				listViewInfo.Items[i].SubItems[3].Text = addr.ToString();
			}
		}

		private void chkBoxAll_CheckedChanged(object sender, System.EventArgs e)
		{
            // Sets every row's check mark, including the BOOL status rows of counter modules.
            for (int i = 0; i < listViewInfo.Items.Count; i++) listViewInfo.Items[i].Checked = chkBoxAll.Checked;
		}

		private void btnConfChecked_Click(object sender, System.EventArgs e)
		{
            // The guard tests selected (highlighted) rows or the select-all box, while the loop
            // below acts only on checked rows, so a highlighted but unchecked row passes the guard
            // and changes nothing.
            if (listViewInfo.SelectedItems.Count == 0 && chkBoxAll.Checked == false)
			{
				MessageBox.Show("Please select at least one channel below!", "Information");
				return;
			}

            for (int i = 0; i < listViewInfo.Items.Count; i++)
			{	
                if (listViewInfo.Items[i].Checked)//if checked
				{
					// The row position is used as the channel index into m_Slot_IdxConv, and the
					// stored value is the combo index that RefreshConfiguration turns back into a
					// tree node.
					m_WD.m_Slot_IdxConv[m_iIdx][i] = cbxConv.SelectedIndex;
                    listViewInfo.Items[i].SubItems[4].Text = cbxConv.Text;
				}
			}
		}
    }
}
