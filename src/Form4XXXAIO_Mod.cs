/*
 * Shows a read-only summary of one ADAM device: a list of its channels and register addresses, and
 * a text box of its settings. The constructor keeps references to the shared WizardData and a
 * TreeView. The Load event then calls RefreshConfiguration. That method first works out the
 * channel counts for the device family. It then adds one list row per channel, with location, data
 * type, address and conversion name, and writes the device settings as text lines. Conversion
 * names come from the tree's second root node: each value in m_IdxConv4k is a 1-based index into
 * its children.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.WinCtlLib;

using Advantech.CompOPC;
using Advantech.Adam;


namespace AdamOPC.FormWizard
{
    /// <summary>
    /// A borderless form (see InitializeComponent) with a device-information panel docked left and
    /// the channel list filling the rest.
    /// </summary>
    public class Form4XXXAIO_Mod : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared wizard state read on Load: device family, module type, conversion index array,
        /// name, address and timeout settings.
        /// </summary>
        private WizardData m_WD;
        /// <summary>
        /// Only Nodes[1] is read. Its children are the conversion entries that nonzero m_IdxConv4k
        /// values point to.
        /// </summary>
        private System.Windows.Forms.TreeView treeView;

        /// <summary>
        /// Channel counts filled by RefreshConfiguration. They also set the row ranges in the list,
        /// because each group's rows start where the previous group ended.
        /// </summary>
        private int m_iChTotal_AI;
        private int m_iChTotal_AO;
        /// <summary>
        /// Only assigned in the MicroDCS branch, so for ADAM-4000 modules it keeps the field
        /// default of 0. That branch never reads it.
        /// </summary>
        private int m_iChTotal_CNT;
        private int m_iChTotal_DI;
        private int m_iChTotal_DO;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox gbxDeviceSetting;
		private System.Windows.Forms.TextBox txtDvzInfo;
		private System.Windows.Forms.PictureBox pic4k;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ListView listViewInfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox gbxInfo;
        
        private System.Windows.Forms.ColumnHeader columnHeader5;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The ref parameters are only copied into fields, so this form sees later changes made to
        /// the same WizardData and TreeView objects.
        /// </summary>
        public Form4XXXAIO_Mod(ref WizardData i_WizardData, ref TreeView i_treeView)
        {
            //
            // Required for Windows Form Designer support
            InitializeComponent();
            //
            m_WD = i_WizardData;
            treeView = i_treeView;
            // Replaces the designer's "Type" and "Address" header texts after InitializeComponent
            // has set them.
            this.columnHeader3.Text = "Data Type";
            this.columnHeader4.Text = "Location Address";
        }
        /// <summary>
        /// Builds the list and text once, when the form first loads.
        /// </summary>
        private void Form4XXXAIO_Mod_Load(object sender, System.EventArgs e)
        {
            this.RefreshConfiguration();
        }

        /// <summary>
        /// Rows are appended and then addressed by absolute index (group start plus channel), so
        /// the list must be empty on entry. Group order AI, AO, CNT, DI, DO, then counter coils
        /// fixes each row's index.
        /// </summary>
        private void RefreshConfiguration()
        {
            //Refresh all configuration in form
            int i, j;
            AdamLocation adamLocation;
            int AdamAddr;
            int CompModbusDatatype;
            // ADAM-6000 counts come from the 6000 module type. Every other family takes the else
            // branch and uses the 4000 module type.
            if (m_WD.AdamDeviceType == AdamDeviceType.MicroDCS)
            {
                m_iChTotal_AI = AnalogInput.GetChannelTotal(m_WD.Adam6000ModuleType);
                m_iChTotal_AO = AnalogOutput.GetChannelTotal(m_WD.Adam6000ModuleType);
                m_iChTotal_DI = DigitalInput.GetChannelTotal(m_WD.Adam6000ModuleType);
                m_iChTotal_DO = DigitalOutput.GetChannelTotal(m_WD.Adam6000ModuleType);
                m_iChTotal_CNT = Counter.GetChannelTotal(m_WD.Adam6000ModuleType);
            }
            else
            {
                // For the Adam4080 and Adam4080D, the counter channel total is stored as the AI
                // count, so counter channels fill the first row group.
                if (m_WD.Adam4000ModuleType == Adam4000Type.Adam4080 || m_WD.Adam4000ModuleType == Adam4000Type.Adam4080D)
                    m_iChTotal_AI = Counter.GetChannelTotal(m_WD.Adam4000ModuleType);
                else
                    m_iChTotal_AI = AnalogInput.GetChannelTotal(m_WD.Adam4000ModuleType);
                m_iChTotal_AO = AnalogOutput.GetChannelTotal(m_WD.Adam4000ModuleType);
                m_iChTotal_DI = DigitalInput.GetChannelTotal(m_WD.Adam4000ModuleType);
                // For the same two modules the DO count is also taken from the counter total
                // instead of the digital-output total.
                if (m_WD.Adam4000ModuleType == Adam4000Type.Adam4080 || m_WD.Adam4000ModuleType == Adam4000Type.Adam4080D)
                    m_iChTotal_DO = Counter.GetChannelTotal(m_WD.Adam4000ModuleType);
                else
                    m_iChTotal_DO = DigitalOutput.GetChannelTotal(m_WD.Adam4000ModuleType);
            }
            if (m_WD.AdamDeviceType == AdamDeviceType.MicroDCS)
            {
                // Row index where the current channel group begins. It grows by each group's count
                // after that group's loop.
                int baseidx = 0;
                int iAddr;
                //AIO/CNT
                for (i = 0; i < m_iChTotal_AI; i++)
                {
                    // Analog input addresses are 1-based: AI_0 is 1, AI_3 is 4.
                    iAddr = i + 1;
                    this.listViewInfo.Items.Add("AI_" + i.ToString());
                    this.listViewInfo.Items[i + baseidx].SubItems.Add("4X");
                    this.listViewInfo.Items[i + baseidx].SubItems.Add("UINT");
                    this.listViewInfo.Items[i + baseidx].SubItems.Add(iAddr.ToString());
                    // A zero index means no conversion. Value k shows the text of child k-1, so 1
                    // names the first child under Nodes[1].
                    if (m_WD.m_IdxConv4k[i + baseidx] == 0)
                        this.listViewInfo.Items[i + baseidx].SubItems.Add("<Not Assigned>");
                    else
                        this.listViewInfo.Items[i + baseidx].SubItems.Add(this.treeView.Nodes[1].Nodes[m_WD.m_IdxConv4k[i + baseidx] - 1].Text);
                }
                baseidx += m_iChTotal_AI;
                for (i = 0; i < m_iChTotal_AO; i++)
                {
                    // Analog outputs start at address 11 when the module has analog inputs, or at
                    // 1 when it has none. With inputs, AO_2 gets 13.
                    if (m_iChTotal_AI <= 0)
                        iAddr = i + 1;
                    else
                        iAddr = i + 11;
                    this.listViewInfo.Items.Add("AO_" + i.ToString());
                    this.listViewInfo.Items[i + baseidx].SubItems.Add("4X");
                    this.listViewInfo.Items[i + baseidx].SubItems.Add("UINT");
                    this.listViewInfo.Items[i + baseidx].SubItems.Add(iAddr.ToString());
                    if (m_WD.m_IdxConv4k[i + baseidx] == 0)
                        this.listViewInfo.Items[i + baseidx].SubItems.Add("<Not Assigned>");
                    else
                        this.listViewInfo.Items[i + baseidx].SubItems.Add(this.treeView.Nodes[1].Nodes[m_WD.m_IdxConv4k[i + baseidx] - 1].Text);
                }
                baseidx += m_iChTotal_AO;
                for (i = 0; i < m_iChTotal_CNT; i++)
                {
                    // Each counter takes two registers (UDINT), placed after two registers per
                    // digital input. With 8 DI, CNT_1 gets 8*2 + 1*2 + 1 = 19.
                    iAddr = (m_iChTotal_DI * 2) + (i * 2) + 1;
                    this.listViewInfo.Items.Add("CNT_" + i.ToString());
                    this.listViewInfo.Items[i + baseidx].SubItems.Add("4X");
                    this.listViewInfo.Items[i + baseidx].SubItems.Add("UDINT");
                    this.listViewInfo.Items[i + baseidx].SubItems.Add(iAddr.ToString());
                    if (m_WD.m_IdxConv4k[i] == 0)
                        this.listViewInfo.Items[i + baseidx].SubItems.Add("<Not Assigned>");
                    else
                        this.listViewInfo.Items[i + baseidx].SubItems.Add(this.treeView.Nodes[1].Nodes[m_WD.m_IdxConv4k[i] - 1].Text);
                }
                baseidx += m_iChTotal_CNT;
                for (i = 0; i < m_iChTotal_DI; i++)
                {
                    iAddr = i + 1;
                    this.listViewInfo.Items.Add("DI_" + i.ToString());
                    this.listViewInfo.Items[i + baseidx].SubItems.Add("0X");
                    this.listViewInfo.Items[i + baseidx].SubItems.Add("BOOL");
                    this.listViewInfo.Items[i + baseidx].SubItems.Add(iAddr.ToString());
                    // Digital rows have no conversion lookup and show a fixed placeholder in that
                    // column.
                    this.listViewInfo.Items[i + baseidx].SubItems.Add("*****");
                }
                baseidx += m_iChTotal_DI;
                for (i = 0; i < m_iChTotal_DO; i++)
                {
                    // Digital output coils start at 17: DO_0 is 17, DO_5 is 22.
                    iAddr = i + 17;
                    this.listViewInfo.Items.Add("DO_" + i.ToString());
                    this.listViewInfo.Items[i + baseidx].SubItems.Add("0X");
                    this.listViewInfo.Items[i + baseidx].SubItems.Add("BOOL");
                    this.listViewInfo.Items[i + baseidx].SubItems.Add(iAddr.ToString());
                    this.listViewInfo.Items[i + baseidx].SubItems.Add("*****");
                }
                baseidx += m_iChTotal_DO;

                //Counter
                for (i = 0; i < m_iChTotal_CNT; i++)
                {
                    // Each counter gets four coil rows, always in this order: Counting, ResetCnt,
                    // Overflow, DILatch.
                    for (j = 0; j < 4; j++)
                    {
                        if (j == 0)
                            this.listViewInfo.Items.Add("Counting_" + i.ToString());
                        else if (j == 1)
                            this.listViewInfo.Items.Add("ResetCnt_" + i.ToString());
                        else if (j == 2)
                            this.listViewInfo.Items.Add("Overflow_" + i.ToString());
                        else
                            this.listViewInfo.Items.Add("DILatch_" + i.ToString());
                        // Coils start at 33, after four coils per digital input, with four more
                        // per counter. With 8 DI, counter 1, j=2 (Overflow): 32 + 4 + 2 + 33 = 71.
                        iAddr = (m_iChTotal_DI * 4) + (i * 4) + j + 33;
                        // Here baseidx itself is the row index and goes up by one per added row,
                        // unlike the earlier loops that index with i + baseidx.
                        this.listViewInfo.Items[baseidx].SubItems.Add("0X");
                        this.listViewInfo.Items[baseidx].SubItems.Add("BOOL");
                        this.listViewInfo.Items[baseidx].SubItems.Add(iAddr.ToString());
                        this.listViewInfo.Items[baseidx].SubItems.Add("*****");
                        baseidx++;
                    }
                }
            }//6000
            else
            {
                // The ADAM-4000 branch gets location, address and data type for each channel from
                // CompMDB instead of computing them.
                int baseidx = 0;
                // The loop variable i is reused here to hold the module's CompMDB index for every
                // lookup below, and j counts channels.
                i = CompMDB.GetIdx_AdamOpcSupport(m_WD.Adam4000ModuleType);
                for (j = 0; j < m_iChTotal_AI; j++)
                {
                    // Returns the location enum, register address and a data-type index through
                    // out parameters. The category ("AI", "AO", "DI", "DO") is first mapped to an
                    // index for this module.
                    CompMDB.GetAdamLocationInfo(i, CompMDB.GetCbx_AdamModuleTypeIndex(i, "AI"), j, 0,
                        out adamLocation, out AdamAddr, out CompModbusDatatype);
                    // Adam4080 and Adam4080D rows are labelled Cnt_ because their first group
                    // holds counter channels.
                    if (m_WD.Adam4000ModuleType == Adam4000Type.Adam4080 ||
                        m_WD.Adam4000ModuleType == Adam4000Type.Adam4080D)//Adam-4080(D).
                        this.listViewInfo.Items.Add("Cnt_" + j.ToString());
                    else
                        this.listViewInfo.Items.Add("AI_" + j.ToString());
                    this.listViewInfo.Items[j + baseidx].SubItems.Add(adamLocation.ToString());
                    // The data-type index from the lookup is turned into display text for the Type
                    // column.
                    this.listViewInfo.Items[j + baseidx].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(CompModbusDatatype));
                    this.listViewInfo.Items[j + baseidx].SubItems.Add(AdamAddr.ToString());
                    // Same conversion lookup as the MicroDCS rows: 0 means not assigned, k means
                    // child k-1 of Nodes[1].
                    if (m_WD.m_IdxConv4k[j + baseidx] == 0)
                        this.listViewInfo.Items[j + baseidx].SubItems.Add("<Not Assigned>");
                    else
                        this.listViewInfo.Items[j + baseidx].SubItems.Add(this.treeView.Nodes[1].Nodes[m_WD.m_IdxConv4k[j + baseidx] - 1].Text);
                }
                baseidx += m_iChTotal_AI;
                for (j = 0; j < m_iChTotal_AO; j++)
                {
                    CompMDB.GetAdamLocationInfo(i, CompMDB.GetCbx_AdamModuleTypeIndex(i, "AO"), j, 0,
                        out adamLocation, out AdamAddr, out CompModbusDatatype);
                    this.listViewInfo.Items.Add("AO_" + j.ToString());
                    this.listViewInfo.Items[j + baseidx].SubItems.Add(adamLocation.ToString());
                    this.listViewInfo.Items[j + baseidx].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(CompModbusDatatype));
                    this.listViewInfo.Items[j + baseidx].SubItems.Add(AdamAddr.ToString());
                    if (m_WD.m_IdxConv4k[j + baseidx] == 0)
                        this.listViewInfo.Items[j + baseidx].SubItems.Add("<Not Assigned>");
                    else
                        this.listViewInfo.Items[j + baseidx].SubItems.Add(this.treeView.Nodes[1].Nodes[m_WD.m_IdxConv4k[j + baseidx] - 1].Text);
                }
                baseidx += m_iChTotal_AO;
                for (j = 0; j < m_iChTotal_DI; j++)
                {
                    CompMDB.GetAdamLocationInfo(i, CompMDB.GetCbx_AdamModuleTypeIndex(i, "DI"), j, 0,
                        out adamLocation, out AdamAddr, out CompModbusDatatype);
                    this.listViewInfo.Items.Add("DI_" + j.ToString());
                    this.listViewInfo.Items[j + baseidx].SubItems.Add(adamLocation.ToString());
                    this.listViewInfo.Items[j + baseidx].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(CompModbusDatatype));
                    this.listViewInfo.Items[j + baseidx].SubItems.Add(AdamAddr.ToString());
                    // Digital rows in this branch also get the placeholder instead of a
                    // conversion.
                    this.listViewInfo.Items[j + baseidx].SubItems.Add("*****");
                }
                baseidx += m_iChTotal_DI;
                for (j = 0; j < m_iChTotal_DO; j++)
                {
                    CompMDB.GetAdamLocationInfo(i, CompMDB.GetCbx_AdamModuleTypeIndex(i, "DO"), j, 0,
                        out adamLocation, out AdamAddr, out CompModbusDatatype);
                    this.listViewInfo.Items.Add("DO_" + j.ToString());
                    this.listViewInfo.Items[j + baseidx].SubItems.Add(adamLocation.ToString());
                    this.listViewInfo.Items[j + baseidx].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(CompModbusDatatype));
                    this.listViewInfo.Items[j + baseidx].SubItems.Add(AdamAddr.ToString());
                    this.listViewInfo.Items[j + baseidx].SubItems.Add("*****");
                }

                // Adam4080 and Adam4080D modules get six fixed coil rows for counters 0 and 1,
                // with addresses 101 to 106 and locations from AdamLocation.
                if (m_WD.Adam4000ModuleType == Adam4000Type.Adam4080 ||
                    m_WD.Adam4000ModuleType == Adam4000Type.Adam4080D)//Adam-4080(D).
                {
                    // The start index is advanced past the DO rows only here, because these are
                    // the only rows that come after the DO group.
                    baseidx += m_iChTotal_DO;
                    this.listViewInfo.Items.Add("Counting_0");
                    this.listViewInfo.Items[baseidx].SubItems.Add(AdamLocation.BOOL_Counting_Ch0.ToString());
                    this.listViewInfo.Items[baseidx].SubItems.Add("BOOL");
                    this.listViewInfo.Items[baseidx].SubItems.Add("101");
                    this.listViewInfo.Items[baseidx].SubItems.Add("*****");

                    this.listViewInfo.Items.Add("Counting_1");
                    this.listViewInfo.Items[1 + baseidx].SubItems.Add(AdamLocation.BOOL_Counting_Ch1.ToString());
                    this.listViewInfo.Items[1 + baseidx].SubItems.Add("BOOL");
                    this.listViewInfo.Items[1 + baseidx].SubItems.Add("102");
                    this.listViewInfo.Items[1 + baseidx].SubItems.Add("*****");

                    this.listViewInfo.Items.Add("Overflow_0");
                    this.listViewInfo.Items[2 + baseidx].SubItems.Add(AdamLocation.BOOL_Overflow_Ch0.ToString());
                    this.listViewInfo.Items[2 + baseidx].SubItems.Add("BOOL");
                    this.listViewInfo.Items[2 + baseidx].SubItems.Add("103");
                    this.listViewInfo.Items[2 + baseidx].SubItems.Add("*****");

                    this.listViewInfo.Items.Add("Overflow_1");
                    this.listViewInfo.Items[3 + baseidx].SubItems.Add(AdamLocation.BOOL_Overflow_Ch1.ToString());
                    this.listViewInfo.Items[3 + baseidx].SubItems.Add("BOOL");
                    this.listViewInfo.Items[3 + baseidx].SubItems.Add("104");
                    this.listViewInfo.Items[3 + baseidx].SubItems.Add("*****");

                    this.listViewInfo.Items.Add("ResetCnt_0");
                    this.listViewInfo.Items[4 + baseidx].SubItems.Add(AdamLocation.BOOL_ResetCounter_Ch0.ToString());
                    this.listViewInfo.Items[4 + baseidx].SubItems.Add("BOOL");
                    this.listViewInfo.Items[4 + baseidx].SubItems.Add("105");
                    this.listViewInfo.Items[4 + baseidx].SubItems.Add("*****");

                    this.listViewInfo.Items.Add("ResetCnt_1");
                    this.listViewInfo.Items[5 + baseidx].SubItems.Add(AdamLocation.BOOL_ResetCounter_Ch1.ToString());
                    this.listViewInfo.Items[5 + baseidx].SubItems.Add("BOOL");
                    this.listViewInfo.Items[5 + baseidx].SubItems.Add("106");
                    this.listViewInfo.Items[5 + baseidx].SubItems.Add("*****");
                }
            }//4000

            // Collects the device-information lines in display order, one entry per text-box line.
            ArrayList myAl = new ArrayList();
            myAl.Add("Device Type:");
            if (m_WD.AdamDeviceType == AdamDeviceType.MicroDCS)
            {
                myAl.Add("   ADAM-6000");
                myAl.Add("Module:");
                myAl.Add("   " + m_WD.Adam6000ModuleType.ToString());
                myAl.Add("Device setting:");
                myAl.Add("   Name    -- " + m_WD.m_strDvzName);
                // ADAM-6000 devices label m_iAddr as a unit identifier and also show IP address
                // and TCP port. ADAM-4000 devices label the same field Address.
                myAl.Add("   Unit identifier -- " + m_WD.m_iAddr.ToString());
                myAl.Add("   IP address -- " + m_WD.m_strIP.ToString());
                myAl.Add("   TCP port -- " + m_WD.m_iTCPPort.ToString());
                myAl.Add("Device timeout:");
                myAl.Add("   Read :" + m_WD.m_iTimeout_Read.ToString());
                myAl.Add("   Write :" + m_WD.m_iTimeout_Write.ToString());
                myAl.Add("   Timeouts to Suspend :" + m_WD.m_iTimeout_Suspend.ToString());
                myAl.Add("   Suspend period :" + m_WD.m_iTimeout_Period.ToString());
            }
            else
            {
                myAl.Add("   ADAM-4000");
                myAl.Add("Module:");
                myAl.Add("   " + m_WD.Adam4000ModuleType.ToString());
                myAl.Add("Device setting:");
                myAl.Add("   Name    -- " + m_WD.m_strDvzName);
                // The ADAM-4000 summary has no IP or port lines, only name, address and timeouts.
                myAl.Add("   Address -- " + m_WD.m_iAddr.ToString());
                myAl.Add("Device timeout:");
                myAl.Add("   Read :" + m_WD.m_iTimeout_Read.ToString());
                myAl.Add("   Write :" + m_WD.m_iTimeout_Write.ToString());
                myAl.Add("   Timeouts to Suspend :" + m_WD.m_iTimeout_Suspend.ToString());
                myAl.Add("   Suspend period :" + m_WD.m_iTimeout_Period.ToString());
            }
            // TextBox.Lines takes a string array, so the ArrayList is copied into one of its exact
            // size.
            String[] myStr = new String[myAl.Count];
            myAl.CopyTo(myStr);
            this.txtDvzInfo.Lines = myStr;

            // Runs after every row has been added, so the column adjustment sees the complete
            // list.
            UIclass.AdjustColumns(ref listViewInfo);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is disposed only on an explicit dispose, and only when it
            // exists. The base class then releases the form itself.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4XXXAIO_Mod));
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.gbxDeviceSetting = new System.Windows.Forms.GroupBox();
            this.txtDvzInfo = new System.Windows.Forms.TextBox();
            this.pic4k = new System.Windows.Forms.PictureBox();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.listViewInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.gbxInfo = new System.Windows.Forms.GroupBox();
            this.gbxDeviceSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic4k)).BeginInit();
            this.gbxInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Address";
            this.columnHeader4.Width = 72;
            // 
            // gbxDeviceSetting
            // 
            this.gbxDeviceSetting.Controls.Add(this.txtDvzInfo);
            this.gbxDeviceSetting.Controls.Add(this.pic4k);
            this.gbxDeviceSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbxDeviceSetting.Location = new System.Drawing.Point(0, 0);
            this.gbxDeviceSetting.Name = "gbxDeviceSetting";
            this.gbxDeviceSetting.Size = new System.Drawing.Size(180, 360);
            this.gbxDeviceSetting.TabIndex = 34;
            this.gbxDeviceSetting.TabStop = false;
            this.gbxDeviceSetting.Text = "Device Information";
            // 
            // txtDvzInfo
            // 
            this.txtDvzInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDvzInfo.Location = new System.Drawing.Point(3, 58);
            this.txtDvzInfo.Multiline = true;
            this.txtDvzInfo.Name = "txtDvzInfo";
            this.txtDvzInfo.ReadOnly = true;
            this.txtDvzInfo.Size = new System.Drawing.Size(174, 299);
            this.txtDvzInfo.TabIndex = 4;
            this.txtDvzInfo.TabStop = false;
            // 
            // pic4k
            // 
            this.pic4k.Dock = System.Windows.Forms.DockStyle.Top;
            this.pic4k.Image = ((System.Drawing.Image)(resources.GetObject("pic4k.Image")));
            this.pic4k.Location = new System.Drawing.Point(3, 18);
            this.pic4k.Name = "pic4k";
            this.pic4k.Size = new System.Drawing.Size(174, 40);
            this.pic4k.TabIndex = 3;
            this.pic4k.TabStop = false;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 56;
            // 
            // listViewInfo
            // 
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
            this.listViewInfo.Size = new System.Drawing.Size(474, 339);
            this.listViewInfo.TabIndex = 0;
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
            // columnHeader5
            // 
            this.columnHeader5.Text = "Conversion";
            this.columnHeader5.Width = 200;
            // 
            // gbxInfo
            // 
            this.gbxInfo.Controls.Add(this.listViewInfo);
            this.gbxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxInfo.Location = new System.Drawing.Point(180, 0);
            this.gbxInfo.Name = "gbxInfo";
            this.gbxInfo.Size = new System.Drawing.Size(480, 360);
            this.gbxInfo.TabIndex = 33;
            this.gbxInfo.TabStop = false;
            this.gbxInfo.Text = "DataItems Configuration";
            // 
            // Form4XXXAIO_Mod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 360);
            this.Controls.Add(this.gbxInfo);
            this.Controls.Add(this.gbxDeviceSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form4XXXAIO_Mod";
            this.ShowIcon = false;
            this.Text = "Form4XXXAIO_Mod";
            this.Load += new System.EventHandler(this.Form4XXXAIO_Mod_Load);
            this.gbxDeviceSetting.ResumeLayout(false);
            this.gbxDeviceSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic4k)).EndInit();
            this.gbxInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
