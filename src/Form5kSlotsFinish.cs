/*
 * Shows a read-only summary page built from wizard data: one list-view row per channel of every
 * recognised module in the device's slots, and a text box of device settings. The constructor
 * keeps the shared WizardData and the caller's tree view, and fixes how many slots to scan from
 * the device type. The Load handler then calls RefreshConfiguration, which clears the list and
 * rebuilds it. Apax5000 rows get addresses computed from per-slot base addresses; other devices
 * get location, address and data type from CompMDB lookups. A conversion index of 0 means
 * unassigned; any other value n names child n-1 of the tree's second root node.
 */
namespace AdamOPC.FormWizard
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using Advantech.WinCtlLib;
	using Advantech.Adam;
	using Advantech.CompOPC;
	
	/// <summary>
	/// All data comes from fields of the WizardData passed in, so those fields must be filled
	/// before the form loads.
	/// </summary>
	public class Form5kSlotsFinish : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared wizard state, only read here. It supplies per-slot module types, names, base
		/// addresses and conversion indices, plus the device settings.
		/// </summary>
		private WizardData m_WD;
		/// <summary>
		/// The caller's tree. Its Nodes[1] children supply conversion names, selected by a 1-based
		/// index taken from m_WD.m_Slot_IdxConv.
		/// </summary>
		private System.Windows.Forms.TreeView treeView;
		/// <summary>
		/// Number of slots scanned by RefreshConfiguration. Every per-slot array in m_WD is indexed
		/// from 0 up to this value minus one.
		/// </summary>
		private int m_iSlotNum;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ListView listViewInfo;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.GroupBox gbxInfo;
		private System.Windows.Forms.GroupBox gbxDeviceSetting;
		private System.Windows.Forms.PictureBox pic4k;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.RichTextBox txtDvzInfo;
		private System.Windows.Forms.PictureBox pic5kX;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// InitializeComponent runs first so the column headers exist before their titles are
		/// replaced below. Both ref arguments are simply stored in fields.
		/// </summary>
		public Form5kSlotsFinish(ref WizardData i_WizardData, ref System.Windows.Forms.TreeView i_treeView) 
		{
			InitializeComponent();
			this.m_WD = i_WizardData;			
			this.treeView = i_treeView;
			// Apax5000 gives 32 slots. Otherwise Adam5000ModuleType picks the count: Adam5000
			// gives 4 slots, and any other value gives 8.
			if (this.m_WD.AdamDeviceType == AdamDeviceType.Apax5000)
				this.m_iSlotNum = 32; 
			else
			{	
				if (this.m_WD.Adam5000ModuleType == Adam5000Type.Adam5000)
					this.m_iSlotNum = 4; 
				else
					this.m_iSlotNum = 8; 
			}

			// Replaces the designer titles "Type" and "Address" for the fourth and fifth list
			// columns.
			this.columnHeader3.Text = "Data Type";
			this.columnHeader4.Text = "Location Address";
		}

		/// <summary>
		/// Wired to Load in InitializeComponent, so the list is built when the form first loads
		/// rather than in the constructor.
		/// </summary>
		private void Form5kSlotsFinish_Load(object sender, System.EventArgs e)
		{
			this.RefreshConfiguration();
		}
		/// <summary>
		/// Row columns follow the designer's AddRange order: module name, channel label, location,
		/// data type, address, then conversion. iItemIndex always equals the index of the row just
		/// added, so each row's SubItems calls must come before iItemIndex++ or they land on the
		/// wrong row.
		/// </summary>
		private void RefreshConfiguration( )
		{	
			int i, j, iItemIndex = 0;
			listViewInfo.Items.Clear();

			if (this.m_WD.AdamDeviceType == AdamDeviceType.Apax5000)
			{
				// pic4k and pic5kX share position (0,0) in panel1, and pic4k was added first so it
				// sits in front. Hiding it shows pic5kX.
				this.pic4k.Visible = false;

				for (i = 0; i < m_iSlotNum; i++)
				{
					// Module types not listed in a case, including None, fall to default and add
					// no rows.
					switch (this.m_WD.Apax5000ModuleTypes[i])
					{
						case Apax5000Type.Apax5040:
						case Apax5000Type.Apax5045:
						case Apax5000Type.Apax5046:
						case Apax5000Type.Apax5060:
							int nDI_Total, nDO_Total;
							nDI_Total = WizardData.DigitalInput_GetChannelTotal(this.m_WD.Apax5000ModuleTypes[i]);
							nDO_Total = WizardData.DigitalOutput_GetChannelTotal(this.m_WD.Apax5000ModuleTypes[i]);
							j = nDI_Total + nDO_Total;
							// DI rows start at the slot's 0X base and DO rows continue right after
							// them. For example, base 1 with 4 DI and 4 DO gives DI_0..DI_3 at
							// 1..4 and DO_0..DO_3 at 5..8.
							for (int m = 0; m < nDI_Total; m++)
							{
								int nValue = this.m_WD.m_Slot_Addrs0X[i] + m;
								listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
								listViewInfo.Items[iItemIndex].SubItems.Add("DI_" + m.ToString());
								listViewInfo.Items[iItemIndex].SubItems.Add("0X");
								listViewInfo.Items[iItemIndex].SubItems.Add("BOOL");
								listViewInfo.Items[iItemIndex].SubItems.Add(nValue.ToString());
								// Digital rows always show the fixed text "******" in the
								// conversion column.
								listViewInfo.Items[iItemIndex].SubItems.Add("******");
								iItemIndex++;
							}
							for (int m = 0; m < nDO_Total; m++)
							{
								int nValue = this.m_WD.m_Slot_Addrs0X[i] + nDI_Total + m;
								listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
								listViewInfo.Items[iItemIndex].SubItems.Add("DO_" + m.ToString());
								listViewInfo.Items[iItemIndex].SubItems.Add("0X");
								listViewInfo.Items[iItemIndex].SubItems.Add("BOOL");
								listViewInfo.Items[iItemIndex].SubItems.Add(nValue.ToString());
								listViewInfo.Items[iItemIndex].SubItems.Add("******");
								iItemIndex++;
							}						
							break;
						case Apax5000Type.Apax5013:
						case Apax5000Type.Apax5017:
						case Apax5000Type.Apax5017H:
						case Apax5000Type.Apax5018:
						case Apax5000Type.Apax5028:
						case Apax5000Type.Apax5080:
							int nAI_Total, nAO_Total;
							nAI_Total = WizardData.AnalogInput_GetChannelTotal(this.m_WD.Apax5000ModuleTypes[i]);
							nAO_Total = WizardData.AnalogOutput_GetChannelTotal(this.m_WD.Apax5000ModuleTypes[i]);
							j = nAI_Total + nAO_Total;
							// Apax5028 lists only its output channels, each at the 4X base plus
							// the channel number.
							if (this.m_WD.Apax5000ModuleTypes[i] == Apax5000Type.Apax5028)
							{
								for (int m = 0; m < nAO_Total; m++)
								{
									int nValue = this.m_WD.m_Slot_Addrs4X[i] + m;
									listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
									listViewInfo.Items[iItemIndex].SubItems.Add("AO_" + m.ToString());
									listViewInfo.Items[iItemIndex].SubItems.Add("4X");
									listViewInfo.Items[iItemIndex].SubItems.Add("UINT");
									listViewInfo.Items[iItemIndex].SubItems.Add(nValue.ToString());
									// The conversion index is read per slot i and channel m. For
									// example, 3 selects treeView.Nodes[1].Nodes[2], and 0 shows
									// "<Not Assigned>".
									if (this.m_WD.m_Slot_IdxConv[i][m] == 0)
										listViewInfo.Items[iItemIndex].SubItems.Add("<Not Assigned>");
									else
										listViewInfo.Items[iItemIndex].SubItems.Add(this.treeView.Nodes[1].Nodes[this.m_WD.m_Slot_IdxConv[i][m]-1].Text);
									iItemIndex++;
								}
							}
							else if (this.m_WD.Apax5000ModuleTypes[i] == Apax5000Type.Apax5080)
							{
								// Each counter takes two registers, so addresses step by 2. With a
								// 4X base of 41, channels 0, 1 and 2 get 41, 43 and 45, each typed
								// UDINT.
								int nCnt_Total = WizardData.Counter_GetChannelTotal(this.m_WD.Apax5000ModuleTypes[i]);
								for (int m = 0; m < nCnt_Total; m++)
								{
									int nValue = this.m_WD.m_Slot_Addrs4X[i] + m*2;
									listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
									listViewInfo.Items[iItemIndex].SubItems.Add("Cnt_" + m.ToString());
									listViewInfo.Items[iItemIndex].SubItems.Add("4X");
									listViewInfo.Items[iItemIndex].SubItems.Add("UDINT");
									listViewInfo.Items[iItemIndex].SubItems.Add(nValue.ToString());
									if (this.m_WD.m_Slot_IdxConv[i][m] == 0)
										listViewInfo.Items[iItemIndex].SubItems.Add("<Not Assigned>");
									else
										listViewInfo.Items[iItemIndex].SubItems.Add(this.treeView.Nodes[1].Nodes[this.m_WD.m_Slot_IdxConv[i][m]-1].Text);
									iItemIndex++;
								}
							}
							else
							{
								// Every other analog module in this case lists only its inputs, at
								// consecutive addresses from the 4X base.
								for (int m = 0; m < nAI_Total; m++)
								{
									int nValue = this.m_WD.m_Slot_Addrs4X[i] + m;
									listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
									listViewInfo.Items[iItemIndex].SubItems.Add("AI_" + m.ToString());
									listViewInfo.Items[iItemIndex].SubItems.Add("4X");
									listViewInfo.Items[iItemIndex].SubItems.Add("UINT");
									listViewInfo.Items[iItemIndex].SubItems.Add(nValue.ToString());
									if (this.m_WD.m_Slot_IdxConv[i][m] == 0)
										listViewInfo.Items[iItemIndex].SubItems.Add("<Not Assigned>");
									else
										listViewInfo.Items[iItemIndex].SubItems.Add(this.treeView.Nodes[1].Nodes[this.m_WD.m_Slot_IdxConv[i][m]-1].Text);
									iItemIndex++;
								}
							}
							break;

						default:
							break;
					}
				}//end for -- for (i = 0; i < m_iSlotNum; i++)
				// Lines are collected in an ArrayList and then copied into a string array, because
				// RichTextBox.Lines takes a string array.
				ArrayList ConfigMsg = new ArrayList();
				ConfigMsg.Add("Device Type:");
				ConfigMsg.Add("   APAX-5000");
				ConfigMsg.Add("Device setting:");
				ConfigMsg.Add("   Name    -- " + this.m_WD.m_strDvzName);
				ConfigMsg.Add("   Unit identifier -- " + this.m_WD.m_iAddr.ToString());
				ConfigMsg.Add("   IP address -- " + this.m_WD.m_strIP.ToString());
				ConfigMsg.Add("   TCP port -- " + this.m_WD.m_iTCPPort.ToString());
				ConfigMsg.Add("Device timeout:");
				ConfigMsg.Add("   Read :" + this.m_WD.m_iTimeout_Read.ToString());
				ConfigMsg.Add("   Write :" + this.m_WD.m_iTimeout_Write.ToString());
				ConfigMsg.Add("   Timeouts to Suspend :" + this.m_WD.m_iTimeout_Suspend.ToString());
				ConfigMsg.Add("   Suspend period :" + this.m_WD.m_iTimeout_Period.ToString());
				ConfigMsg.Add("IO Modules:");
				// Only occupied slots are listed, each labelled "S", the slot index, "_" and the
				// enum name, followed by the slot name.
				for (i = 0; i < m_iSlotNum; i++)
				{
					if (this.m_WD.Apax5000ModuleTypes[i] != Apax5000Type.None)
					{
						ConfigMsg.Add("   S" + i.ToString() + "_" + this.m_WD.Apax5000ModuleTypes[i].ToString());
						ConfigMsg.Add("       Name:" + this.m_WD.m_Slot_Names[i]);
					}
				}//end for -- for (i = 0; i < m_iSlotNum; i++)
				string[] sa = new string[ConfigMsg.Count];
				ConfigMsg.CopyTo(sa);
				this.txtDvzInfo.Lines = sa;
			}
			else
			{
				// Showing pic4k covers pic5kX, the reverse of the Apax branch.
				this.pic4k.Visible = true;

				for (i = 0; i < m_iSlotNum; i++)
				{
					switch (this.m_WD.Adam5000ModuleTypes[i])
					{
						case Adam5000Type.Adam5050:
						case Adam5000Type.Adam5051:
						case Adam5000Type.Adam5052:
						case Adam5000Type.Adam5055S:
						case Adam5000Type.Adam5056S:
						case Adam5000Type.Adam5060:
						case Adam5000Type.Adam5068:
						case Adam5000Type.Adam5069:
							int nDI_Total, nDO_Total;
							nDI_Total = Advantech.Adam.DigitalInput.GetChannelTotal(this.m_WD.Adam5000ModuleTypes[i]);
							nDO_Total = Advantech.Adam.DigitalOutput.GetChannelTotal(this.m_WD.Adam5000ModuleTypes[i]);
							j = nDI_Total + nDO_Total;
							// The module index is looked up once per slot and reused by both loops
							// below. The same variable is reassigned in the analog case, because
							// all switch sections share one scope.
							int nModuleIdx = CompMDB.GetIdx_AdamOpcSupport(this.m_WD.Adam5000ModuleTypes[i]);

							// In this branch DO rows come before DI rows. GetAdamLocationInfo
							// takes the module index, the type index for "DO", the channel and the
							// slot. It returns the location, address and data-type index through
							// out parameters.
							for (int m = 0; m < nDO_Total; m++)
							{
								int nValue;
								int nModuleDataTypeIndex;
								AdamLocation alLoc;
								// DO
								CompMDB.GetAdamLocationInfo(nModuleIdx, CompMDB.GetCbx_AdamModuleTypeIndex(nModuleIdx, "DO"), m, i, out alLoc, out nValue, out nModuleDataTypeIndex);
								listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
								// Adam5050 channels are labelled "Ch_" instead of "DO_".
								if (this.m_WD.Adam5000ModuleTypes[i] == Adam5000Type.Adam5050 )
									listViewInfo.Items[iItemIndex].SubItems.Add("Ch_" + m.ToString());
								else 
									listViewInfo.Items[iItemIndex].SubItems.Add("DO_" + m.ToString());						
								// Digital rows here add no sixth subitem, so their conversion
								// column stays blank.
								listViewInfo.Items[iItemIndex].SubItems.Add(alLoc.ToString());
								listViewInfo.Items[iItemIndex].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(nModuleDataTypeIndex));
								listViewInfo.Items[iItemIndex].SubItems.Add(nValue.ToString());
								iItemIndex++;
							}
							for (int m = 0; m < nDI_Total; m++)
							{
								int nValue;
								AdamLocation alLoc;
								int nModuleDataTypeIndex;
								// DI
								CompMDB.GetAdamLocationInfo(nModuleIdx, CompMDB.GetCbx_AdamModuleTypeIndex(nModuleIdx, "DI"), m, i, out alLoc, out nValue, out nModuleDataTypeIndex);
								listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
								listViewInfo.Items[iItemIndex].SubItems.Add("DI_" + m.ToString());
								listViewInfo.Items[iItemIndex].SubItems.Add(alLoc.ToString());
								listViewInfo.Items[iItemIndex].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(nModuleDataTypeIndex));
								listViewInfo.Items[iItemIndex].SubItems.Add(nValue.ToString());
								iItemIndex++;
							}// end for -- for (int m = 0; m < nDI_Total; m++)
							break;

						case Adam5000Type.Adam5013:
						case Adam5000Type.Adam5017:
						case Adam5000Type.Adam5017H:
						case Adam5000Type.Adam5017UH:
						case Adam5000Type.Adam5017UL:
						case Adam5000Type.Adam5018:
						case Adam5000Type.Adam5018H:
						case Adam5000Type.Adam5024:
						case Adam5000Type.Adam5080:
						case Adam5000Type.Adam5081:
							// nDO_Total, used again for Adam5081 below, is the variable declared
							// in the digital case. It is in scope here because switch sections
							// share one block.
							int nAI_Total, nAO_Total;
							nAI_Total = Advantech.Adam.AnalogInput.GetChannelTotal(this.m_WD.Adam5000ModuleTypes[i]);
							nAO_Total = Advantech.Adam.AnalogOutput.GetChannelTotal(this.m_WD.Adam5000ModuleTypes[i]);
							j = nAI_Total + nAO_Total;
							nModuleIdx = CompMDB.GetIdx_AdamOpcSupport(this.m_WD.Adam5000ModuleTypes[i]);
						
							// Adam5024 lists only output channels, each with a conversion entry.
							if (this.m_WD.Adam5000ModuleTypes[i] == Adam5000Type.Adam5024)
							{
								for (int m = 0; m < nAO_Total; m++)
								{
									int nValue;
									AdamLocation alLoc;
									int nModuleDataTypeIndex;
									// AO
									CompMDB.GetAdamLocationInfo(nModuleIdx, CompMDB.GetCbx_AdamModuleTypeIndex(nModuleIdx, "AO"), m, i, out alLoc, out nValue, out nModuleDataTypeIndex);
									listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
									listViewInfo.Items[iItemIndex].SubItems.Add("AO_" + m.ToString());
									listViewInfo.Items[iItemIndex].SubItems.Add(alLoc.ToString());
									listViewInfo.Items[iItemIndex].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(nModuleDataTypeIndex));
									listViewInfo.Items[iItemIndex].SubItems.Add(nValue.ToString());
									if (this.m_WD.m_Slot_IdxConv[i][m] == 0)
										listViewInfo.Items[iItemIndex].SubItems.Add("<Not Assigned>");
									else
										listViewInfo.Items[iItemIndex].SubItems.Add(this.treeView.Nodes[1].Nodes[this.m_WD.m_Slot_IdxConv[i][m]-1].Text);
									iItemIndex++;
								}
							}
							else if (this.m_WD.Adam5000ModuleTypes[i] == Adam5000Type.Adam5080 || this.m_WD.Adam5000ModuleTypes[i] == Adam5000Type.Adam5081)
							{
								// Counter rows are looked up with the "AI" type index and carry
								// conversion entries indexed by counter channel.
								int nCnt_Total = Advantech.Adam.Counter.GetChannelTotal(this.m_WD.Adam5000ModuleTypes[i]);
								for (int m = 0; m < nCnt_Total; m++)
								{
									int nValue;
									AdamLocation alLoc;
									int nModuleDataTypeIndex;
									CompMDB.GetAdamLocationInfo(nModuleIdx, CompMDB.GetCbx_AdamModuleTypeIndex(nModuleIdx, "AI"), m, i, out alLoc, out nValue, out nModuleDataTypeIndex);
									listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
									listViewInfo.Items[iItemIndex].SubItems.Add("Cnt_" + m.ToString());
									listViewInfo.Items[iItemIndex].SubItems.Add(alLoc.ToString());
									listViewInfo.Items[iItemIndex].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(nModuleDataTypeIndex));
									listViewInfo.Items[iItemIndex].SubItems.Add(nValue.ToString());
									if (this.m_WD.m_Slot_IdxConv[i][m] == 0)
										listViewInfo.Items[iItemIndex].SubItems.Add("<Not Assigned>");
									else
										listViewInfo.Items[iItemIndex].SubItems.Add(this.treeView.Nodes[1].Nodes[this.m_WD.m_Slot_IdxConv[i][m]-1].Text);
									iItemIndex++;
								}
								// Adam5081 also lists its digital outputs after its counters.
								if (this.m_WD.Adam5000ModuleTypes[i] == Adam5000Type.Adam5081)
								{
									nDO_Total = Advantech.Adam.DigitalOutput.GetChannelTotal(this.m_WD.Adam5000ModuleTypes[i]);
									for (int m = 0; m < nDO_Total; m++)
									{
										int nValue;
										AdamLocation alLoc;
										int nModuleDataTypeIndex;
										CompMDB.GetAdamLocationInfo(nModuleIdx, CompMDB.GetCbx_AdamModuleTypeIndex(nModuleIdx, "DO"), m, i, out alLoc, out nValue, out nModuleDataTypeIndex);
										listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
										listViewInfo.Items[iItemIndex].SubItems.Add("DO_" + m.ToString());
										listViewInfo.Items[iItemIndex].SubItems.Add(alLoc.ToString());
										listViewInfo.Items[iItemIndex].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(nModuleDataTypeIndex));
										listViewInfo.Items[iItemIndex].SubItems.Add(nValue.ToString());
										iItemIndex++;
									}
								}//end if -- if (this.m_WD.Adam5000ModuleTypes[i] == Adam5000Type.Adam5081)
							
								// Counting
								int nLocation = 0;
								// Three groups of BOOL rows follow for each counter channel:
								// Counting, Overflow and ResetCnt. Each group numbers addresses
								// i*1000+m+1. For example, slot 2 with two counters gives 2001 and
								// 2002 in every group.
								int nCntValue = i*1000;
								int Nloc;
								for (int m = 0; m < nCnt_Total; m++)
								{
									nCntValue++;
									listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
									listViewInfo.Items[iItemIndex].SubItems.Add("Counting_" + m.ToString());
									if (this.m_WD.Adam5000ModuleTypes[i] == Adam5000Type.Adam5080)
									{
										Nloc = 10800+m;
									}
									else
									{
										Nloc = 10810+m;
									}
									// The integer is cast to AdamLocation before ToString. That
									// gives the enum member's name when one is defined, and
									// otherwise the number as text.
									listViewInfo.Items[iItemIndex].SubItems.Add(((AdamLocation)Nloc).ToString());
									listViewInfo.Items[iItemIndex].SubItems.Add("BOOL");
									listViewInfo.Items[iItemIndex].SubItems.Add(nCntValue.ToString());
									iItemIndex++;
								}
								// Overflow
								nLocation += nCnt_Total;
								// Resetting to i*1000 makes Overflow rows reuse the same address
								// numbers as the Counting rows.
								nCntValue = i*1000;
								for (int m = 0; m < nCnt_Total; m++)
								{
									nCntValue++;
									listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
									listViewInfo.Items[iItemIndex].SubItems.Add("Overflow_" + m.ToString());
									if (this.m_WD.Adam5000ModuleTypes[i] == Adam5000Type.Adam5080)
										listViewInfo.Items[iItemIndex].SubItems.Add(((AdamLocation)12800+m).ToString());
									else
										listViewInfo.Items[iItemIndex].SubItems.Add(((AdamLocation)12810+m).ToString());
									listViewInfo.Items[iItemIndex].SubItems.Add("BOOL");
									listViewInfo.Items[iItemIndex].SubItems.Add(nCntValue.ToString());
									iItemIndex++;
								}
								// Force Counting Setting 
								nLocation += nCnt_Total;
								// Reset again so ResetCnt rows share the same address numbering as
								// the two groups above.
								nCntValue = i*1000;
								int CntLoc;
								for (int m = 0; m < nCnt_Total; m++)
								{
									nCntValue++;
									listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
									listViewInfo.Items[iItemIndex].SubItems.Add("ResetCnt_" + m.ToString());
									// The location base depends on the module type and is offset
									// by the counter channel m.
									CntLoc = 0;
									if (this.m_WD.Adam5000ModuleTypes[i] == Adam5000Type.Adam5080)
									{
										CntLoc = 11800+m;
									}
									else if (this.m_WD.Adam5000ModuleTypes[i] == Adam5000Type.Adam5081)
									{
										CntLoc = 11810+m;
									}
									else
									{
										MessageBox.Show("The Adam counter Moudle hadn't support!");
									}
																			
									listViewInfo.Items[iItemIndex].SubItems.Add(((AdamLocation)CntLoc).ToString());

									listViewInfo.Items[iItemIndex].SubItems.Add("BOOL");
									listViewInfo.Items[iItemIndex].SubItems.Add(nCntValue.ToString());
									iItemIndex++;
								}
							}//end else if -- else if (this.m_WD.Adam5000ModuleTypes[i] == Adam5000Type.Adam5080 || this.m_WD.Adam5000ModuleTypes[i] == Adam5000Type.Adam5081)
							else
							{
								// Remaining analog input modules list AI channels with a
								// conversion entry each.
								for (int m = 0; m < nAI_Total; m++)
								{
									int nValue;
									AdamLocation alLoc;
									int nModuleDataTypeIndex;
									// AI
									CompMDB.GetAdamLocationInfo(nModuleIdx, CompMDB.GetCbx_AdamModuleTypeIndex(nModuleIdx, "AI"), m, i, out alLoc, out nValue, out nModuleDataTypeIndex);								
									listViewInfo.Items.Add(this.m_WD.m_Slot_Names[i]);
									listViewInfo.Items[iItemIndex].SubItems.Add("AI_" + m.ToString());
									listViewInfo.Items[iItemIndex].SubItems.Add(alLoc.ToString());
									listViewInfo.Items[iItemIndex].SubItems.Add(CompMDB.GetModbusDataTypeStringbyIndex(nModuleDataTypeIndex));
									listViewInfo.Items[iItemIndex].SubItems.Add(nValue.ToString());
									if (this.m_WD.m_Slot_IdxConv[i][m] == 0)
										listViewInfo.Items[iItemIndex].SubItems.Add("<Not Assigned>");
									else
										listViewInfo.Items[iItemIndex].SubItems.Add(this.treeView.Nodes[1].Nodes[this.m_WD.m_Slot_IdxConv[i][m]-1].Text);
									iItemIndex++;
								}
							}
							break;

						default:
							break;
					}
				}//end for -- for (i = 0; i < m_iSlotNum; i++)
				// Same text layout as the Apax branch, but the device label depends on
				// Adam5000ModuleType. It also shows an address instead of a unit identifier, IP
				// address and TCP port.
				ArrayList ConfigMsg = new ArrayList();
				ConfigMsg.Add("Device Type:");
				if (this.m_WD.Adam5000ModuleType == Adam5000Type.Adam5000 )
					ConfigMsg.Add("   ADAM-5000/485");
				else
					ConfigMsg.Add("   ADAM-5000E");
				ConfigMsg.Add("Device setting:");
				ConfigMsg.Add("   Name    -- " + this.m_WD.m_strDvzName);
				ConfigMsg.Add("   Address -- " + this.m_WD.m_iAddr.ToString());
				ConfigMsg.Add("Device timeout:");
				ConfigMsg.Add("   Read :" + this.m_WD.m_iTimeout_Read.ToString());
				ConfigMsg.Add("   Write :" + this.m_WD.m_iTimeout_Write.ToString());
				ConfigMsg.Add("   Timeouts to Suspend :" + this.m_WD.m_iTimeout_Suspend.ToString());
				ConfigMsg.Add("   Suspend period :" + this.m_WD.m_iTimeout_Period.ToString());
				ConfigMsg.Add("Slot Modules:");
				for (i = 0; i < m_iSlotNum; i++)
				{
					// Only slots holding a module are listed.
					if (this.m_WD.Adam5000ModuleTypes[i] != Adam5000Type.NoModule)
					{
						ConfigMsg.Add("   S" + i.ToString() + "_" + this.m_WD.Adam5000ModuleTypes[i].ToString());
						ConfigMsg.Add("       Name:" + this.m_WD.m_Slot_Names[i]);
					}
				}//end for -- for (i = 0; i < m_iSlotNum; i++)
				string[] sa = new string[ConfigMsg.Count];
				ConfigMsg.CopyTo(sa);
				this.txtDvzInfo.Lines = sa;
			}
			// Runs after both branches, once every row is in the list.
			Advantech.WinCtlLib.UIclass.AdjustColumns(ref this.listViewInfo);
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not from a finalizer.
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
		/// The device-information group is docked left at 180 pixels, and the data-items group
		/// fills the rest. listViewInfo uses Details view with full-row selection, and its column
		/// order sets the subitem order used in RefreshConfiguration.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5kSlotsFinish));
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.listViewInfo = new System.Windows.Forms.ListView();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.gbxInfo = new System.Windows.Forms.GroupBox();
			this.gbxDeviceSetting = new System.Windows.Forms.GroupBox();
			this.txtDvzInfo = new System.Windows.Forms.RichTextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pic4k = new System.Windows.Forms.PictureBox();
			this.pic5kX = new System.Windows.Forms.PictureBox();
			this.gbxInfo.SuspendLayout();
			this.gbxDeviceSetting.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic4k)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic5kX)).BeginInit();
			this.SuspendLayout();
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Channel";
			this.columnHeader1.Width = 56;
			// 
			// listViewInfo
			// 
			this.listViewInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeader6,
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
			// columnHeader6
			// 
			this.columnHeader6.Text = "Module (Folder)";
			this.columnHeader6.Width = 96;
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
			this.columnHeader5.Width = 90;
			// 
			// gbxInfo
			// 
			this.gbxInfo.Controls.Add(this.listViewInfo);
			this.gbxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxInfo.Location = new System.Drawing.Point(180, 0);
			this.gbxInfo.Name = "gbxInfo";
			this.gbxInfo.Size = new System.Drawing.Size(480, 360);
			this.gbxInfo.TabIndex = 35;
			this.gbxInfo.TabStop = false;
			this.gbxInfo.Text = "DataItems Configuration";
			// 
			// gbxDeviceSetting
			// 
			this.gbxDeviceSetting.Controls.Add(this.txtDvzInfo);
			this.gbxDeviceSetting.Controls.Add(this.panel1);
			this.gbxDeviceSetting.Dock = System.Windows.Forms.DockStyle.Left;
			this.gbxDeviceSetting.Location = new System.Drawing.Point(0, 0);
			this.gbxDeviceSetting.Name = "gbxDeviceSetting";
			this.gbxDeviceSetting.Size = new System.Drawing.Size(180, 360);
			this.gbxDeviceSetting.TabIndex = 36;
			this.gbxDeviceSetting.TabStop = false;
			this.gbxDeviceSetting.Text = "Device Information";
			// 
			// txtDvzInfo
			// 
			this.txtDvzInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDvzInfo.Location = new System.Drawing.Point(3, 58);
			this.txtDvzInfo.Name = "txtDvzInfo";
			this.txtDvzInfo.ReadOnly = true;
			this.txtDvzInfo.Size = new System.Drawing.Size(174, 299);
			this.txtDvzInfo.TabIndex = 4;
			this.txtDvzInfo.TabStop = false;
			this.txtDvzInfo.Text = "";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pic4k);
			this.panel1.Controls.Add(this.pic5kX);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(3, 18);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(174, 40);
			this.panel1.TabIndex = 6;
			// 
			// pic4k
			// 
			this.pic4k.Image = ((System.Drawing.Image)(resources.GetObject("pic4k.Image")));
			this.pic4k.Location = new System.Drawing.Point(0, 0);
			this.pic4k.Name = "pic4k";
			this.pic4k.Size = new System.Drawing.Size(36, 40);
			this.pic4k.TabIndex = 3;
			this.pic4k.TabStop = false;
			// 
			// pic5kX
			// 
			this.pic5kX.Image = ((System.Drawing.Image)(resources.GetObject("pic5kX.Image")));
			this.pic5kX.Location = new System.Drawing.Point(0, 0);
			this.pic5kX.Name = "pic5kX";
			this.pic5kX.Size = new System.Drawing.Size(36, 40);
			this.pic5kX.TabIndex = 5;
			this.pic5kX.TabStop = false;
			// 
			// Form5kSlotsFinish
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(660, 360);
			this.Controls.Add(this.gbxInfo);
			this.Controls.Add(this.gbxDeviceSetting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form5kSlotsFinish";
			this.ShowIcon = false;
			this.Text = "Form5kSlotsFinish";
			this.Load += new System.EventHandler(this.Form5kSlotsFinish_Load);
			this.gbxInfo.ResumeLayout(false);
			this.gbxDeviceSetting.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pic4k)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic5kX)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
