/*
 * Shows a read-only summary for a single ADAM digital I/O device in the wizard. When the form
 * loads, it fills a list view with one row per digital input channel, then one per digital output
 * channel, each showing the location, data type and address looked up through CompMDB. It also
 * fills a read-only text box with the device type, module, connection settings and timeouts from
 * the shared WizardData. The MicroDCS check picks the ADAM-6000 module type for both parts, and
 * the ADAM-4000 type otherwise.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.CompOPC;
using Advantech.WinCtlLib;
using AdamOPC;

namespace AdamOPC.FormWizard
{
    public class Form4XXXDIO_Mod : Form
    {
        /// <summary>
        /// Wizard state given to the constructor; this form only reads it, for the module type, the
        /// device identity and the timeouts.
        /// </summary>
        private WizardData m_WD;
        /// <summary>
        /// Set by RefreshConfiguration; the DI count is also the row offset where the DO rows
        /// begin.
        /// </summary>
        private int m_iChTotal_DI;
        private int m_iChTotal_DO;

        private System.Windows.Forms.GroupBox gbxInfo;
        private System.Windows.Forms.PictureBox pic4k;
        private System.Windows.Forms.ListView listViewInfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox gbxDeviceSetting;
        private System.Windows.Forms.TextBox txtDvzInfo;

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_WizardData"></param>
        public Form4XXXDIO_Mod(ref WizardData i_WizardData)
        {
            // Must run first: it creates the column headers whose designer captions "Type" and
            // "Address" the next lines replace.
            InitializeComponent();

            // Kept for RefreshConfiguration, which runs later from the Load handler.
            this.m_WD = i_WizardData;

            columnHeader3.Text = "Data Type";
            columnHeader4.Text = "Location Address";
        }

        // <summary>
        // Event-load this form to refresh all information
        // </summary>
        // <param name="sender"></param>
        // <param name="e"></param>        
        private void Form4XXXDIO_Mod_Load(object sender, System.EventArgs e)
        {
            // The Load handler is wired in InitializeComponent, so the list and text box are
            // filled when the form first loads.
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

            // Channel counts and the table row come from the ADAM-6000 module type on MicroDCS
            // devices, and from the ADAM-4000 type otherwise.
            if (m_WD.AdamDeviceType == AdamDeviceType.MicroDCS)
            {
                m_iChTotal_DI = DigitalInput.GetChannelTotal(m_WD.Adam6000ModuleType);
                m_iChTotal_DO = DigitalOutput.GetChannelTotal(m_WD.Adam6000ModuleType);
                // Index that every location, address and data type lookup below is keyed on.
                idxOPCSupport = 
                    CompMDB.GetIdx_AdamOpcSupport(m_WD.Adam6000ModuleType);
            }
            else
            {
                m_iChTotal_DI = DigitalInput.GetChannelTotal(m_WD.Adam4000ModuleType);
                m_iChTotal_DO = DigitalOutput.GetChannelTotal(m_WD.Adam4000ModuleType);
                idxOPCSupport = 
                    CompMDB.GetIdx_AdamOpcSupport(m_WD.Adam4000ModuleType);
            }

            //DI
            for (i = 0; i < m_iChTotal_DI; i++)
            {
                // Gets the location, register address and data type index for DI channel i; the
                // slot argument is 0 here, whereas the slot-based form passes its slot index.
                CompMDB.GetAdamLocationInfo(idxOPCSupport, 
                    CompMDB.GetCbx_AdamModuleTypeIndex(idxOPCSupport, "DI"), i, 0, 
                    out location, out iAddr, out iDataType);

                // Row i is named DI_i; its three subitems follow the column order Location, Data
                // Type, Location Address.
                listViewInfo.Items.Add("DI_" + i.ToString());
                listViewInfo.Items[i].SubItems.Add(location.ToString());
                listViewInfo.Items[i].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(iDataType));
                listViewInfo.Items[i].SubItems.Add(iAddr.ToString());
            }

            //DO
            for (i = 0; i < m_iChTotal_DO; i++)
            {
                CompMDB.GetAdamLocationInfo(idxOPCSupport, 
                    CompMDB.GetCbx_AdamModuleTypeIndex(idxOPCSupport, "DO"), i, 0,
                    out location, out iAddr, out iDataType);

                listViewInfo.Items.Add("DO_" + i.ToString());
                // DO rows come after all DI rows, so DO channel i is row m_iChTotal_DI + i; with 8
                // DI and 8 DO channels, DO_0 is row 8 and DO_7 is row 15.
                listViewInfo.Items[m_iChTotal_DI + i].SubItems.Add(location.ToString());
                listViewInfo.Items[m_iChTotal_DI + i].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(iDataType));
                listViewInfo.Items[m_iChTotal_DI + i].SubItems.Add(iAddr.ToString());
            }

            //DVZ INFO
            ArrayList arrDvzInfo = 
                new ArrayList();

            // Builds the text box lines as headings, each followed by values indented with three
            // spaces.
            arrDvzInfo.Add("Device Type:");
            // MicroDCS devices also list an IP address and TCP port, and label m_iAddr as the unit
            // identifier; other devices label it Address and show no network settings.
            if (m_WD.AdamDeviceType == AdamDeviceType.MicroDCS)
            {
                arrDvzInfo.Add("   ADAM-6000");

                arrDvzInfo.Add("Module:");
                arrDvzInfo.Add("   " + m_WD.Adam6000ModuleType.ToString());

                arrDvzInfo.Add("Device setting:");
                arrDvzInfo.Add("   Name    -- " + m_WD.m_strDvzName);
                arrDvzInfo.Add("   Unit identifier -- " + m_WD.m_iAddr.ToString());
                arrDvzInfo.Add("   IP address -- " + m_WD.m_strIP.ToString());
                arrDvzInfo.Add("   TCP port -- " + m_WD.m_iTCPPort.ToString());

                arrDvzInfo.Add("Device timeout:");
                arrDvzInfo.Add("   Read :" + m_WD.m_iTimeout_Read.ToString());
                arrDvzInfo.Add("   Write :" + m_WD.m_iTimeout_Write.ToString());
                arrDvzInfo.Add("   Timeouts to Suspend :" + m_WD.m_iTimeout_Suspend.ToString());
                arrDvzInfo.Add("   Suspend period :" + m_WD.m_iTimeout_Period.ToString());
            }
            else
            {
                arrDvzInfo.Add("   ADAM-4000");
                
                arrDvzInfo.Add("Module:");
                arrDvzInfo.Add("   " + m_WD.Adam4000ModuleType.ToString());

                arrDvzInfo.Add("Device setting:");
                arrDvzInfo.Add("   Name    -- " + m_WD.m_strDvzName);
                arrDvzInfo.Add("   Address -- " + m_WD.m_iAddr.ToString());

                arrDvzInfo.Add("Device timeout:");
                arrDvzInfo.Add("   Read :" + m_WD.m_iTimeout_Read.ToString());
                arrDvzInfo.Add("   Write :" + m_WD.m_iTimeout_Write.ToString());
                arrDvzInfo.Add("   Timeouts to Suspend :" + m_WD.m_iTimeout_Suspend.ToString());
                arrDvzInfo.Add("   Suspend period :" + m_WD.m_iTimeout_Period.ToString());
            }
            
            // TextBox.Lines takes a string array, so the list is copied into an array of exactly
            // its size.
            string[] strTemp = 
                new string[arrDvzInfo.Count];
            
            arrDvzInfo.CopyTo(strTemp);
            this.txtDvzInfo.Lines = strTemp;

            // Called last, once the list holds every DI and DO row.
            UIclass.AdjustColumns(ref listViewInfo);
        }                   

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
		/// Docks the device information panel on the left, 180 pixels wide, with the picture on top
		/// and the read-only multiline text below. The item list group fills the rest of the form.
		/// Also hooks the Load event, which drives RefreshConfiguration.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4XXXDIO_Mod));
            this.gbxInfo = new System.Windows.Forms.GroupBox();
            this.listViewInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.pic4k = new System.Windows.Forms.PictureBox();
            this.gbxDeviceSetting = new System.Windows.Forms.GroupBox();
            this.txtDvzInfo = new System.Windows.Forms.TextBox();
            this.gbxInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic4k)).BeginInit();
            this.gbxDeviceSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxInfo
            // 
            this.gbxInfo.Controls.Add(this.listViewInfo);
            this.gbxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxInfo.Location = new System.Drawing.Point(180, 0);
            this.gbxInfo.Name = "gbxInfo";
            this.gbxInfo.Size = new System.Drawing.Size(480, 360);
            this.gbxInfo.TabIndex = 0;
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
            // gbxDeviceSetting
            // 
            this.gbxDeviceSetting.Controls.Add(this.txtDvzInfo);
            this.gbxDeviceSetting.Controls.Add(this.pic4k);
            this.gbxDeviceSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbxDeviceSetting.Location = new System.Drawing.Point(0, 0);
            this.gbxDeviceSetting.Name = "gbxDeviceSetting";
            this.gbxDeviceSetting.Size = new System.Drawing.Size(180, 360);
            this.gbxDeviceSetting.TabIndex = 32;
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
            // 
            // Form4XXXDIO_Mod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 360);
            this.Controls.Add(this.gbxInfo);
            this.Controls.Add(this.gbxDeviceSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form4XXXDIO_Mod";
            this.ShowIcon = false;
            this.Text = "Form4XXXDIO_Mod";
            this.Load += new System.EventHandler(this.Form4XXXDIO_Mod_Load);
            this.gbxInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic4k)).EndInit();
            this.gbxDeviceSetting.ResumeLayout(false);
            this.gbxDeviceSetting.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
