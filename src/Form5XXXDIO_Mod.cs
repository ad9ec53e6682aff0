/*
 * Shows one slot's digital I/O module inside a slotted ADAM-5000 or APAX-5000 device and lets the
 * user rename that slot. It lists the DO channels first, then the DI channels, with the location,
 * data type and address from CompMDB. The constructor sets the slot index, and the public
 * RefreshConfiguration(int) later points the same form at another slot and rebuilds the list. The
 * tree view is shared with the caller: renaming checks the sibling nodes, whose Tags hold slot
 * indexes, for duplicates, then updates both the selected node and m_WD.m_Slot_Names. The
 * constructor hides the starting-address group, whose Apply handler writes m_Slot_Addrs0X and
 * renumbers the Address column.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.CompOPC;
using AdamOPC;

namespace AdamOPC.FormWizard
{
    public class Form5XXXDIO_Mod : Form
    {
        private System.Windows.Forms.GroupBox gbxInfo;
        private System.Windows.Forms.ListView listViewInfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox gbxAddr;
        private System.Windows.Forms.NumericUpDown numUpDownAddr;
        private System.Windows.Forms.Button btnAddr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnConfName;
        private WizardData m_WD;
        /// <summary>
        /// Slot index into the per-slot arrays of WizardData; also compared with tree node Tags
        /// when renaming.
        /// </summary>
        private int m_iIdx;
        private int m_iChTotal_DI;
        private int m_iChTotal_DO;
        /// <summary>
        /// DO plus DI channel count; bounds the row loops that relabel and readdress rows.
        /// </summary>
        private int m_iChTotal;
        /// <summary>
        /// Supplied by the caller rather than created in InitializeComponent; its selected node
        /// stands for this slot.
        /// </summary>
        private System.Windows.Forms.TreeView treeView5kSlot;

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base Form
        /// release its controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out the name box and its Apply button at the top, the starting-address group below
		/// them, and the item list docked at the bottom. The address spinner accepts 1 to 65535
		/// with a default of 53, and names are limited to 50 characters.
		/// </summary>
		private void InitializeComponent()
		{
            this.gbxInfo = new System.Windows.Forms.GroupBox();
            this.listViewInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.gbxAddr = new System.Windows.Forms.GroupBox();
            this.numUpDownAddr = new System.Windows.Forms.NumericUpDown();
            this.btnAddr = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnConfName = new System.Windows.Forms.Button();
            this.gbxInfo.SuspendLayout();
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
            this.gbxInfo.TabIndex = 1;
            this.gbxInfo.TabStop = false;
            this.gbxInfo.Text = "DataItems Configuration";
            // 
            // listViewInfo
            // 
            this.listViewInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewInfo.FullRowSelect = true;
            this.listViewInfo.Location = new System.Drawing.Point(3, 18);
            this.listViewInfo.Name = "listViewInfo";
            this.listViewInfo.Size = new System.Drawing.Size(474, 233);
            this.listViewInfo.TabIndex = 55;
            this.listViewInfo.UseCompatibleStateImageBehavior = false;
            this.listViewInfo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channel";
            this.columnHeader1.Width = 56;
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
            // gbxAddr
            // 
            this.gbxAddr.Controls.Add(this.numUpDownAddr);
            this.gbxAddr.Controls.Add(this.btnAddr);
            this.gbxAddr.Location = new System.Drawing.Point(0, 42);
            this.gbxAddr.Name = "gbxAddr";
            this.gbxAddr.Size = new System.Drawing.Size(144, 58);
            this.gbxAddr.TabIndex = 37;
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
            this.numUpDownAddr.TabIndex = 0;
            this.numUpDownAddr.Value = new decimal(new int[] {
            53,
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 38;
            this.label1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(53, 12);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(137, 22);
            this.txtName.TabIndex = 51;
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
            // Form5XXXDIO_Mod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.btnConfName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbxAddr);
            this.Controls.Add(this.gbxInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form5XXXDIO_Mod";
            this.ShowIcon = false;
            this.Text = "Form5XXXDIO_Mod";
            this.Load += new System.EventHandler(this.Form5XXXDIO_Mod_Load);
            this.gbxInfo.ResumeLayout(false);
            this.gbxAddr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownAddr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_WizardData"></param>
        public Form5XXXDIO_Mod(ref WizardData i_WizardData, int i_iIdx, ref TreeView i_treeView5kSlot)
        {
            InitializeComponent();

            this.m_WD = i_WizardData;
            this.m_iIdx = i_iIdx;
            this.treeView5kSlot = i_treeView5kSlot;

            // Hidden, so its Apply button cannot be reached through the form while it stays
            // hidden.
            gbxAddr.Visible = false;

            columnHeader3.Text = "Data Type";
            columnHeader4.Text = "Location Address";
        }

        /// <summary>
        /// Load form-5xxx to refresh items configuration info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form5XXXDIO_Mod_Load(object sender, System.EventArgs e)
        {
            // The Load handler is wired in InitializeComponent, so the list is filled for the
            // constructor's slot when the form first loads.
            RefreshConfiguration();
        }

        /// <summary>
        /// Refresh items configuration info
        /// </summary>
        private void RefreshConfiguration()
        {
            int i;
            AdamLocation location;
            int iAddr;
            int iDataType;
            int idxOPCSupport;                             

            // APAX modules get their channel counts from WizardData helpers; other modules use
            // DigitalInput and DigitalOutput.
            if (m_WD.AdamDeviceType == AdamDeviceType.Apax5000)
            {
                this.m_iChTotal_DI =
                    WizardData.DigitalInput_GetChannelTotal(m_WD.Apax5000ModuleTypes[m_iIdx]);
                this.m_iChTotal_DO =
                    WizardData.DigitalOutput_GetChannelTotal(m_WD.Apax5000ModuleTypes[m_iIdx]);
                this.m_iChTotal = m_iChTotal_DI + m_iChTotal_DO;
            }
            else
            {
                this.m_iChTotal_DI =
                    DigitalInput.GetChannelTotal(m_WD.Adam5000ModuleTypes[m_iIdx]);
                this.m_iChTotal_DO =
                    DigitalOutput.GetChannelTotal(m_WD.Adam5000ModuleTypes[m_iIdx]);
                this.m_iChTotal = m_iChTotal_DI + m_iChTotal_DO;
            }

            // Clearing makes row i start at 0 again, which the indexed SubItems calls rely on when
            // RefreshConfiguration(int) reloads the form for another slot.
            listViewInfo.Items.Clear();

            //DO
            idxOPCSupport =
                CompMDB.GetIdx_AdamOpcSupport(m_WD.Adam5000ModuleTypes[m_iIdx]);

            for (i = 0; i < m_iChTotal_DO; i++)
            {
                // m_iIdx is passed as the slot argument, so the returned addresses and locations
                // belong to this slot.
                CompMDB.GetAdamLocationInfo(idxOPCSupport,
                                        CompMDB.GetCbx_AdamModuleTypeIndex(idxOPCSupport, "DO"), i, m_iIdx,
                                        out location, out iAddr, out iDataType);

                listViewInfo.Items.Add("DO_" + i.ToString());
                listViewInfo.Items[i].SubItems.Add(location.ToString());
                listViewInfo.Items[i].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(iDataType));
                listViewInfo.Items[i].SubItems.Add(iAddr.ToString());
            }

            //DI
            for (i = 0; i < m_iChTotal_DI; i++)
            {
                CompMDB.GetAdamLocationInfo(idxOPCSupport,
                                        CompMDB.GetCbx_AdamModuleTypeIndex(idxOPCSupport, "DI"), i, m_iIdx,
                                        out location, out iAddr, out iDataType);

                listViewInfo.Items.Add("DI_" + i.ToString());
                // DI rows follow the DO rows: with 4 DO and 4 DI channels, DI_0 is row 4.
                listViewInfo.Items[m_iChTotal_DO + i].SubItems.Add(location.ToString());
                listViewInfo.Items[m_iChTotal_DO + i].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(iDataType));
                listViewInfo.Items[m_iChTotal_DO + i].SubItems.Add(iAddr.ToString());
            }

            if (m_WD.AdamDeviceType == AdamDeviceType.Apax5000)
            {
            }
            else
            {
                // For an Adam5050 module, every row is renamed "Ch n" in list order, so DO
                // channels take the low numbers; with 2 DO and 3 DI channels, DI_0 becomes "Ch 2".
                if (m_WD.Adam5000ModuleTypes[m_iIdx] == Adam5000Type.Adam5050)
                {
                    for (i = 0; i < m_iChTotal; i++)
                    {
                        listViewInfo.Items[i].SubItems[0].Text = "Ch " + i.ToString();
                    }
                }
            }

            // NumericUpDown throws ArgumentOutOfRangeException if the stored address lies outside
            // 1 to 65535.
            numUpDownAddr.Value = (decimal)m_WD.m_Slot_Addrs0X[m_iIdx];
            txtName.Text = this.m_WD.m_Slot_Names[m_iIdx];
        }

        /// <summary>
        /// Lets the caller switch this form to another slot; the channel counts, rows, address and
        /// name are all rebuilt.
        /// </summary>
        public void RefreshConfiguration(int i_iIdx)
        {
            this.m_iIdx = i_iIdx;
            RefreshConfiguration();
        }

        /// <summary>
        /// Confirm item name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfName_Click(object sender, System.EventArgs e)
        {
            // Check if the name is already exist.
            int i;
            // Needs a selected node that has a parent, and every sibling Tag must be a boxed int,
            // or the cast throws. The form's own slot is skipped, so applying its current name
            // again is allowed. Names are compared with the case-sensitive string ==.
            for (i = 0; i < treeView5kSlot.SelectedNode.Parent.Nodes.Count; i++)
            {
                if ((int)treeView5kSlot.SelectedNode.Parent.Nodes[i].Tag == m_iIdx)
                {
                    continue;
                }
                else
                {
                    if (txtName.Text == treeView5kSlot.SelectedNode.Parent.Nodes[i].Text)
                    {
                        string strMsg;
                        string strTitle;
                        strMsg = "The name you specified already exists. Specify a different name.";
                        strTitle = "Exception";
                        MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Leaves the tree and the wizard data unchanged.
                        return;
                    }
                }
            }

            // The tree label and the stored slot name are updated together so they stay the same.
            treeView5kSlot.SelectedNode.Text = txtName.Text;
            m_WD.m_Slot_Names[m_iIdx] = txtName.Text;
        }

        /// <summary>
        /// Confirm DO/DI module address
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddr_Click(object sender, System.EventArgs e)
        {
            int idx;
            int addr;                   

            // Each row's address becomes the start plus its row index, replacing the addresses
            // from CompMDB; a start of 53 with 8 rows gives 53 to 60, DO rows first.
            m_WD.m_Slot_Addrs0X[m_iIdx] = (int)numUpDownAddr.Value;

            for (idx = 0; idx < m_iChTotal; idx++)
            {               
                addr = m_WD.m_Slot_Addrs0X[m_iIdx] + idx;
                listViewInfo.Items[idx].SubItems[3].Text = addr.ToString();
            }                  
        }
    }
}
