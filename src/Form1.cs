/*
 * Sets up a Windows Forms test panel whose serial port leads to a radio. The constructor reads a
 * licence bit mask from the current user's registry to enable tabs, lists the local serial ports
 * and preselects format 120. The format and category handlers share one set of controls. Each
 * handler first resets a common baseline, then shows, hides and refills combo boxes for the chosen
 * format and category, so whichever handler runs last decides the final layout. Output can only be
 * discarded after the button has opened the port, and MarshalString copies a managed string into a
 * native string object through unmanaged memory.
 */
namespace Testbox
{
	using System;

	using System.Drawing;
	using Microsoft.Win32;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.IO.Ports;

	public partial class Form1 : System.Windows.Forms.Form
	{
		public Form1()
		{
			InitializeComponent();

			// licence from the registry, 0 where it is absent
			int intLicens=0;
			// OpenSubKey opens the key read-only and returns null when the key does not exist, so
			// the licence stays 0 and both licensed tabs end up disabled.
			RegistryKey key=Registry.CurrentUser.OpenSubKey("Software\\Testbox");
			if (key!=null)
			{
				// The default 0 is returned only when the value is missing inside an existing key;
				// the cast expects a DWORD value, which the registry hands back as a boxed int.
				intLicens=(int)key.GetValue("Licence",0);
				key.Close();
			}
			// Runs after InitializeComponent because it sets Enabled on tab pages that
			// InitializeComponent creates.
			updateTabFunctions(intLicens);

			// the comports of this machine
			comboComport.Items.AddRange(SerialPort.GetPortNames());

			// start with format 120
			comboFormat.SelectedItem="120";
		}

		// disable some functions if license does not include this function
		private void updateTabFunctions(int intLicens)
		{
			// Each licence bit is tested on its own: value 2 gates the DSC tab and value 8 the AIS
			// tab, and other bits are ignored. For example, licence 10 (2+8) enables both tabs,
			// licence 2 enables only DSC and licence 4 enables neither.
			if ((intLicens & 2)==0)
			{
				tabDSC.Enabled=false;
			}
			else
			{
				tabDSC.Enabled=true;
			}
			if ((intLicens & 8)==0)
			{
				tabAIS.Enabled=false;
			}
			else
			{
				tabAIS.Enabled=true;
			}
			// The settings tab is enabled for every licence value, including 0.
			tabSettings.Enabled=true;
		}

		// Eventhandler btnOpenComport
		private void btnOpenComport_Click(object sender, System.EventArgs e)
		{
			OpenComport();
		}

		// open the comport to the radio
		private void OpenComport()
		{
			try
			{
				// PortName comes straight from the combo text, so a name typed by hand is tried as
				// well; an empty or unknown name makes Open throw and lands in the catch.
				serialPort1.PortName=comboComport.Text;
				serialPort1.Open();
				// Runs only after Open succeeded, because it follows Open; disabling the button
				// also keeps PortName from being reassigned while the port is open.
				btnOpenComport.Enabled=false;
			}
			catch (Exception ex)
			{
				// Any failure, such as a port already in use or access denied, is shown to the
				// user and leaves the button enabled for another try.
				MessageBox.Show(ex.Message);
			}
		}

		// stop what is being sent to the radio
		private void StopRemoteFunktion()
		{
			// DiscardOutBuffer throws when the port is closed, hence the IsOpen guard; on a closed
			// port the method does nothing. Only bytes still waiting in the output buffer are
			// dropped, and anything already transmitted is unaffected.
			if (serialPort1.IsOpen)
			{
				serialPort1.DiscardOutBuffer();
			}
		}

		// Eventhandler buttonLogfile
		private void buttonLogfile_Click(object sender, System.EventArgs e)
		{
			// When the dialog is cancelled, FileName keeps the preset text, so a cancel leaves
			// textFileName unchanged rather than blanking it.
			// Save File Dialog
			SaveFileDialog save = new SaveFileDialog();
			// Add a filter for a csv messages files
			save.Filter = "Csv messages|*.csv";
			save.Title = "Save a csv Message";
			save.FileName = textFileName.Text;
			// The DialogResult is not examined; the name check below decides whether FileName is
			// taken over.
			save.ShowDialog();

			// If the file name is not an empty string take it over.
			if(save.FileName != "")
			{
				textFileName.Text = save.FileName;
			}
		}

		// Eventhandler comboFormat_SelectedIndexChanged
		private void comboFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// stop when changing focus
			StopRemoteFunktion();
			// Both buttons start visible for every format; later branches for format 112 and for
			// category 103 hide them again.
			buttonTMF.Visible=true;
			buttonTHF.Visible=true;

			// reset position input allways here
			groupPositionInput.Visible=false;
			// set End Message list to standard
			comboENDmsg.Items.Clear();
			// The end message list is rebuilt to its full set here; the branches for formats 116
			// and 102 later narrow it to 127 alone, and format 112 sets it to 127 alone but leaves
			// it enabled.
			comboENDmsg.Items.AddRange(new object[] {"117","122","127"});

			// standard not visible
			labelCategory.Visible=true;
			comboCategory.Visible=true;
			labelNatureOfDistress.Visible=false;
			comboBoxNatureOfDistress.Visible=false;
			textDSCSec.Visible=false;
			labelDSCSec.Visible=false;
			comboTelecommand2.Items.Clear();
			// The second telecommand list is reset to 126 plus an empty entry; only the 102 branch
			// rebuilds it, and every other format reuses this list.
			comboTelecommand2.Items.AddRange(new object[] {"126",""});
			comboTelecommand2.SelectedItem="126";
			groupBoxArea.Visible=false;

			if (comboFormat.Text=="120")
			{
				// index 120
				textRXMMSI.Visible=true;
				labelRXMMSI.Visible=true;
				text2teleMsg.Visible=true;
				// The text limit differs per format: 18 characters here and for 116 and 102, and
				// 24 for 123; existing text is cut to it after this chain.
				text2teleMsg.MaxLength=18;
				label2Telecmd.Visible=true;
				checkBoxNoInformation.Visible=true;
				checkBoxNoInformation.Enabled=true;
				comboCategory.Enabled=true;
				comboTelecommand1.Enabled=true;
				comboTelecommand2.Enabled=true;
				comboTelecommand1.Visible=true;
				comboTelecommand2.Visible=true;
				comboCategory.Items.Clear();
				comboCategory.Items.AddRange(new object[] {"100","103","108","112"});
				// Changing SelectedItem raises the category combo's SelectedIndexChanged event
				// before this method continues, so a handler attached to it runs now, and the
				// second chain below can overwrite what it set.
				comboCategory.SelectedItem="100";
				comboENDmsg.Enabled=true;
				groupPositionInput.Visible=false;
			}
			else if (comboFormat.Text=="123")
			{
				// index 123 / DSE
				textRXMMSI.Visible=true;
				textRXMMSI.Enabled=true;
				labelRXMMSI.Visible=true;
				text2teleMsg.Visible=true;
				label2Telecmd.Visible=true;
				checkBoxNoInformation.Visible=true;
				checkBoxNoInformation.Enabled=true;
				comboCategory.Enabled=true;
				comboTelecommand1.Enabled=true;
				comboTelecommand2.Enabled=true;
				comboTelecommand1.Visible=true;
				comboTelecommand2.Visible=true;
				comboCategory.Items.Clear();
				comboCategory.Items.AddRange(new object[] {"100"});
				comboCategory.SelectedItem="100";
				text2teleMsg.MaxLength=24;
				comboTelecommand1.Items.Clear();
				// Category 100 with format 123 matches none of the branches in the second chain
				// below, so 100, 101, 105 and 106 stay as the choices.
				comboTelecommand1.Items.AddRange(new object[] {"100","101","105","106"});
				comboTelecommand1.SelectedItem="100";
				comboENDmsg.Enabled=true;
				groupPositionInput.Visible=false;
			}
			else if (comboFormat.Text=="116")
			{
				// index 116
				textRXMMSI.Visible=true;
				labelRXMMSI.Visible=true;
				text2teleMsg.Visible=true;
				text2teleMsg.MaxLength=18;
				label2Telecmd.Visible=true;
				checkBoxNoInformation.Visible=true;
				checkBoxNoInformation.Enabled=true;
				comboCategory.Enabled=true;
				comboTelecommand1.Enabled=true;
				comboTelecommand2.Enabled=true;
				comboTelecommand1.Visible=true;
				comboTelecommand2.Visible=true;
				comboCategory.Items.Clear();
				comboCategory.Items.AddRange(new object[] {"103","108","110","112"});
				comboCategory.SelectedItem="108";
				comboENDmsg.Items.Clear();
				comboENDmsg.Items.AddRange(new object[] {"127"});
				comboENDmsg.SelectedItem="127";
				// With 127 as the only entry, the combo is disabled, which fixes the end message
				// for format 116.
				comboENDmsg.Enabled=false;
				groupPositionInput.Visible=false;
			}
			else if(comboFormat.Text=="102")
			{
				// index 102
				textRXMMSI.Visible=false;
				// hide to
				textRXMMSI.Enabled=false;
				// Format 102 replaces the receiver MMSI input with the area group box.
				labelRXMMSI.Visible=false;
				// show areatools
				groupBoxArea.Visible=true;
				groupBoxArea.Enabled=true;
				text2teleMsg.Visible=true;
				text2teleMsg.MaxLength=18;
				label2Telecmd.Visible=true;
				checkBoxNoInformation.Visible=true;
				checkBoxNoInformation.Enabled=true;
				comboCategory.Enabled=true;
				comboTelecommand1.Enabled=true;
				comboTelecommand2.Enabled=true;
				comboTelecommand1.Visible=true;
				comboTelecommand2.Visible=true;
				comboCategory.Items.Clear();
				comboCategory.Items.AddRange(new object[] {"108","110"});
				comboCategory.SelectedItem="108";
				comboTelecommand1.Items.Clear();
				comboTelecommand1.Items.AddRange(new object[] {"109","113"});
				comboTelecommand1.SelectedItem="109";
				comboTelecommand2.Items.Clear();
				// The category was set to 108 just above, so only 126 is offered here; the
				// three-item list for category 110 is built by the category handler.
				if(comboCategory.SelectedItem=="110")
				{
					comboTelecommand2.Items.AddRange(new object[] {"110","111","126"});
				}
				else
				{
					comboTelecommand2.Items.AddRange(new object[] {"126"});
				}
				comboTelecommand2.SelectedItem="126";
				comboTelecommand2.Visible=true;
				comboENDmsg.Items.Clear();
				comboENDmsg.Items.AddRange(new object[] {"127"});
				comboENDmsg.SelectedItem="127";
				comboENDmsg.Enabled=false;
				groupPositionInput.Visible=false;
			}
			else if(comboFormat.Text=="121")
			{
				// index 121
				// do not show MMSI of tool
				textRXMMSI.Visible=false;
				labelRXMMSI.Visible=false;
				checkBoxNoInformation.Visible=false;
				checkBoxNoInformation.Checked=false;
				text2teleMsg.Visible=false;
				label2Telecmd.Visible=false;
				labelCategory.Visible=false;
				comboCategory.Visible=false;
				// Clearing the category text makes every category test in the second chain fail,
				// and format 121 is excluded from its last branch, so the telecommand lists keep
				// whatever the previous format left.
				comboCategory.Text="";
				label1Telecommand.Visible=false;
				label1VTSsymbol.Visible=false;
				comboTelecommand1.Visible=false;
				comboTelecommand2.Visible=false;
				comboENDmsg.Enabled=true;
				groupPositionInput.Visible=false;

				checkPosition.Visible=false;
				labelMsg.Visible=false;
			}
			else if (comboFormat.Text=="112")
			{
				// index 112
				// do not show to tool, MMSI is fix addressd
				textRXMMSI.Enabled=false;
				textRXMMSI.Visible=false;
				labelRXMMSI.Visible=false;
				checkBoxNoInformation.Visible=false;
				checkBoxNoInformation.Checked=false;
				labelDistressID.Visible=false;
				textBoxDistressID.Visible=false;
				comboTelecommand1.Visible=false;
				// var message test tool not visible
				text2teleMsg.Visible=false;
				label2Telecmd.Visible=false;
				comboCategory.Enabled=false;
				labelCategory.Visible=false;
				comboCategory.Visible=false;
				// The category text is cleared for format 112 as well; the second chain then
				// matches this format by name, not by category.
				comboCategory.Text="";
				comboBoxNatureOfDistress.Visible=true;
				comboBoxNatureOfDistress.Items.Clear();
				comboBoxNatureOfDistress.Items.AddRange(new object[] {"100","101","102","103","104","105","106","107","108","109","110","112"});
				comboBoxNatureOfDistress.SelectedItem="100";
				labelNatureOfDistress.Visible=true;
				comboTelecommand2.Visible=false;
				// set End Message list
				comboENDmsg.Items.Clear();
				comboENDmsg.Items.AddRange(new object[] {"127"});
				comboENDmsg.SelectedItem="127";
				comboENDmsg.Enabled=true;
				labelMessage.Visible=false;
				buttonTMF.Visible=false;
				label1Telecommand.Visible=false;
			}
			else if(comboFormat.Text!="102")
			{
				// index 100-110
				textRXMMSI.Enabled=false;
				// Reached for any format text not matched above, for example 100 or 104; the
				// receiver MMSI box is disabled, but its visibility is left as the previous format
				// set it.
				text2teleMsg.Visible=true;
				label2Telecmd.Visible=true;
				checkBoxNoInformation.Enabled=true;
				checkBoxNoInformation.Visible=true;
				comboCategory.Enabled=true;
				comboTelecommand1.Enabled=true;
				comboTelecommand2.Enabled=true;
				comboCategory.Items.Clear();
				comboCategory.Items.AddRange(new object[] {"100","103","108","112"});
				comboCategory.SelectedItem="100";
				comboENDmsg.Enabled=true;
				// do not show position input
				groupPositionInput.Visible=false;
			}

			// length of symbols
			if (text2teleMsg.Text.Length>text2teleMsg.MaxLength)
			{
				// MaxLength only limits typing, not text assigned in code or kept from a previous
				// format, so existing text is cut here: switching from 123 with 24 characters to
				// 120 keeps the first 18.
				text2teleMsg.Text=text2teleMsg.Text.Substring(0,text2teleMsg.MaxLength);
			}

			// all formats
			// message category VTS
			if (comboCategory.Text=="103")
			{
				// clear interrogation telecommand ComboBox
				comboTelecommand1.Items.Clear();
				// Category 103 is tested before any format, so it applies to every format whose
				// category list offers 103, namely 120, 116 and the fall-through formats.
				comboTelecommand1.Text="";
				comboTelecommand2.Text="";
				object[] o = new object[9];
				o[0]="101";
				o[1]="102";
				o[2]="103";
				o[3]="104";
				o[4]="108";
				o[5]="109";
				o[6]="111";
				o[7]="112";
				o[8]="116";
				comboTelecommand1.Items.AddRange(o);
				// SelectedText writes into the editable text portion instead of choosing a list
				// item; because Text was cleared just above, it fills the empty edit field.
				comboTelecommand1.SelectedText="101";
				comboTelecommand2.Visible=false;
				label2Telecmd.Visible=false;
				text2teleMsg.Visible=false;
				/* change message */
				textVTS1.Visible=true;
				labelMsg.Visible=false;
				checkPosition.Visible=false;
				checkBoxNoInformation.Visible=false;
				label1VTSsymbol.Visible=true;
				label1Telecommand.Visible=false;
			}
			else if (comboCategory.Text=="100" && comboFormat.Text=="120")
			{
				// message category gerneral message only reasonable for index 120

				// clear interrogation telecommand ComboBox
				comboTelecommand1.Items.Clear();
				// Only format 120 with category 100 gets this five-item list; other formats with
				// category 100 use the four-item list in the last branch, except 123, which keeps
				// its own list.
				comboTelecommand1.Text="";
				object[] o = new object[5];
				o[0]="100";
				o[1]="101";
				o[2]="103";
				o[3]="109";
				o[4]="118";
				comboTelecommand1.Items.AddRange(o);
				comboTelecommand1.SelectedText="100";
				comboTelecommand2.Visible=true;
				comboTelecommand2.Text="126";
				label2Telecmd.Visible=true;
				text2teleMsg.Visible=true;
				/* change message */
				textVTS1.Visible=false;
				labelMsg.Visible=true;
				checkPosition.Visible=true;
				checkBoxNoInformation.Visible=true;
				label1VTSsymbol.Visible=false;
				label1Telecommand.Visible=true;
			}
			else if (comboFormat.Text=="112")
			{
				// index 112
				comboTelecommand1.SelectedText="100";
				comboTelecommand2.Visible=false;
				label2Telecmd.Visible=false;
				text2teleMsg.Visible=false;
				textVTS1.Visible=false;
				labelMsg.Visible=false;
				checkPosition.Visible=false;
				label1VTSsymbol.Visible=false;
				// do not show position cancel button
				checkPositionReq.Visible=false;
				// show poisition input
				groupPositionInput.Visible=true;
				textBoxLatMin4.Visible=false;
				textBoxLongMin4.Visible=false;
				buttonTMF.Visible=false;
			}
			else if (comboFormat.Text=="116")
			{
				// clear interrogation telecommand ComboBox
				comboTelecommand1.Items.Clear();
				comboTelecommand1.Text="";
				// Format 116 offers a single interrogation telecommand, 100.
				object[] o = new object[1];
				o[0]="100";
				comboTelecommand1.Items.AddRange(o);
				comboTelecommand1.SelectedText="100";
				comboTelecommand2.Visible=true;
				label2Telecmd.Visible=true;
				comboTelecommand2.Text="126";
				text2teleMsg.Visible=true;
				/* change message */
				textVTS1.Visible=false;
				labelMsg.Visible=true;
				checkPosition.Visible=true;
				checkBoxNoInformation.Visible=true;
				label1VTSsymbol.Visible=false;
				label1Telecommand.Visible=true;
			}
			else if (comboFormat.Text!="121" && comboFormat.Text!="102" && comboFormat.Text!="123")
			{
				// all without geographic area
				comboTelecommand1.Items.Clear();
				// Formats other than 121, 102 and 123 get these four telecommands; 102 and 123
				// keep the lists built in the first chain, and 121 keeps the previous one.
				comboTelecommand1.Text="";
				object[] o = new object[4];
				o[0]="100";
				o[1]="101";
				o[2]="103";
				o[3]="118";
				comboTelecommand1.Items.AddRange(o);
				comboTelecommand1.SelectedText="100";
				comboTelecommand2.Visible=true;
				label2Telecmd.Visible=true;
				comboTelecommand2.Text="126";
				text2teleMsg.Visible=true;
				/* change message */
				textVTS1.Visible=false;
				labelMsg.Visible=true;
				checkPosition.Visible=true;
				checkBoxNoInformation.Visible=true;
				label1VTSsymbol.Visible=false;
				label1Telecommand.Visible=true;
			}
		}

		// Eventhandler comboCategory_SelectedIndexChanged
		private void comboCategory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Restores a baseline before branching: both buttons visible, distress and DSE inputs
			// hidden, and the end list back to 117, 122 and 127.
			textBoxDistressID.Visible=false;
			labelDistressID.Visible=false;
			buttonTMF.Visible=true;
			buttonTHF.Visible=true;
			// re-set nature of distress!
			// format 112
			labelNatureOfDistress.Visible=false;
			comboBoxNatureOfDistress.Visible=false;

			// set to standard acknowladge
			comboENDmsg.Items.Clear();
			comboENDmsg.Items.AddRange(new object[] {"117","122","127"});

			// DSE
			textDSCSec.Visible=false;
			labelDSCSec.Visible=false;

			// no information
			checkBoxNoInformation.Enabled=true;
			// While NoInformation is unchecked, the text box is re-enabled and its limit goes back
			// to 18, whatever format is active.
			if (checkBoxNoInformation.Checked==false)
			{
				text2teleMsg.Enabled=true;
				text2teleMsg.MaxLength=18;
			}

			// reset position input allways here
			groupPositionInput.Visible=false;

			// message category VTS
			if (comboCategory.Text=="103")
			{
				// Category 103 shows the receiver MMSI only for format 120; for other formats its
				// visibility stays as the format handler left it.
				if (comboFormat.Text=="120")
				{
					// show textRXMMSI
					textRXMMSI.Visible=true;
					labelRXMMSI.Visible=true;
				}
				// clear interrogation telecommand ComboBox
				comboTelecommand1.Items.Clear();
				comboTelecommand1.Text="";
				comboTelecommand2.Text="";
				comboTelecommand1.Items.Clear();
				object[] o = new object[12];
				o[0]="100";
				o[1]="103";
				o[2]="108";
				o[3]="109";
				o[4]="110";
				o[5]="111";
				o[6]="112";
				o[7]="115";
				o[8]="116";
				o[9]="119";
				o[10]="120";
				o[11]="124";
				comboTelecommand1.Items.AddRange(o);
				// 103 is in the twelve-item list just added, so it becomes the selected
				// telecommand; 117 is selectable below because the end list was rebuilt at the
				// top.
				comboTelecommand1.SelectedItem="103";
				comboTelecommand2.Visible=false;
				label2Telecmd.Visible=false;
				text2teleMsg.Visible=false;
				comboENDmsg.SelectedItem="117";
				/* change message */
				textVTS1.Visible=false;
				labelMsg.Visible=false;
				checkPosition.Visible=false;
				checkBoxNoInformation.Visible=false;
				label1VTSsymbol.Visible=true;
				label1Telecommand.Visible=false;
				comboENDmsg.Enabled=true;

				// For category 103 both buttons stay hidden until another category or format
				// change makes them visible again.
				buttonTMF.Visible=false;
				buttonTHF.Visible=false;
			}
			else if ((comboCategory.Text=="100" || comboCategory.Text=="108") && comboFormat.Text=="120")
			{
				/* message category gerneral message only reasonable for index 120 */
				// clear interrogation telecommand ComboBox for category 108
				comboTelecommand1.Items.Clear();
				// Categories 100 and 108 under format 120 get telecommand 121 in addition to the
				// five entries the format handler offers for 120.
				comboTelecommand1.Text="";
				object[] o = new object[6];
				o[0]="100";
				o[1]="101";
				o[2]="103";
				o[3]="109";
				o[4]="118";
				o[5]="121";
				comboTelecommand1.Items.AddRange(o);
				comboTelecommand1.SelectedText="100";
				comboTelecommand2.Visible=true;
				label2Telecmd.Visible=true;
				comboTelecommand2.Text="126";
				text2teleMsg.Visible=true;
				/* change message */
				textVTS1.Visible=false;
				labelMsg.Visible=true;
				checkPosition.Visible=true;
				checkBoxNoInformation.Visible=true;
				label1VTSsymbol.Visible=false;
				label1Telecommand.Visible=true;
				textRXMMSI.Enabled=true;
				comboENDmsg.Enabled=true;
			}
			else if (comboCategory.Text=="112")
			{
				buttonTMF.Visible=false;
				//same as format 112 but OPTIONAL interrogation telecommand (COMBOBOX is empty and enabled)
				comboTelecommand1.Enabled=true;
				comboBoxNatureOfDistress.Items.Clear();
				comboBoxNatureOfDistress.Items.AddRange(new object[] {"100","101","102","103","104","105","106","107","108","109","110","112"});
				comboBoxNatureOfDistress.SelectedItem="100";

				label2Telecmd.Visible=false;
				comboTelecommand2.Visible=false;
				groupPositionInput.Visible=true;
				textBoxLatMin4.Visible=false;
				textBoxLongMin4.Visible=false;
				text2teleMsg.Visible=false;
				textVTS1.Visible=false;
				labelMsg.Visible=false;
				checkPosition.Visible=false;
				checkBoxNoInformation.Visible=false;
				label1VTSsymbol.Visible=false;
				// The first telecommand list is emptied here; only formats 116, 120 and 102 refill
				// it below, and for any other format it stays empty.
				comboTelecommand1.Items.Clear();
				comboENDmsg.Enabled=true;
				textRXMMSI.Enabled=true;
				textRXMMSI.Visible=true;
				comboENDmsg.Items.Clear();
				comboENDmsg.Items.AddRange(new object[] {"117","122","127"});
				comboENDmsg.Enabled=true;
				// 117 is preselected in the general case; formats 116, 120 and 102 change it to
				// 127 below.
				comboENDmsg.SelectedItem="117";
				textBoxDistressID.Visible=true;
				labelDistressID.Visible=true;
				textRXMMSI.Visible=true;
				labelRXMMSI.Visible=true;

				/* 116 position request MMSI&ID */
				if (comboFormat.Text=="116")
				{
					object[] o = new object[1];
					o[0]="110";
					comboTelecommand1.Items.AddRange(o);
					// Format 116 with category 112 uses telecommand 110 and a fixed end message of
					// 127, and hides the receiver MMSI.
					comboTelecommand1.SelectedItem="110";
					labelRXMMSI.Visible=false;
					textRXMMSI.Visible=false;
					comboENDmsg.Items.Clear();
					object[] o1 = new object[1];
					o1[0]="127";
					comboENDmsg.Items.AddRange(o1);
					comboENDmsg.SelectedItem="127";
					comboENDmsg.Enabled=false;
					labelNatureOfDistress.Location=new Point(65,59);
					labelNatureOfDistress.Visible=true;
					comboBoxNatureOfDistress.Visible=true;
					/* change telecommand1 text on place of nature of distress */
					label1Telecommand.Visible=true;
					labelNatureOfDistress.Visible=true;
				}
				else if (comboFormat.Text=="120")
				{
					// Format 120 keeps the receiver MMSI visible but ends with 127, picked from
					// the three-item list built above.
					comboENDmsg.SelectedItem="127";
					labelNatureOfDistress.Location=new Point(65,59);
					comboBoxNatureOfDistress.Visible=true;
					labelNatureOfDistress.Visible=true;
					/* change telecommand1 text on place of nature of distress */
					label1Telecommand.Visible=true;
					labelNatureOfDistress.Visible=true;
					object[] o = new object[1];
					o[0]="112";
					comboTelecommand1.Items.AddRange(o);
					comboTelecommand1.SelectedItem="112";
				}
				// index 102
				else if (comboFormat.SelectedItem=="102")
				{
					// Format 102 hides the receiver MMSI box and narrows the end list to 127;
					// unlike for 116, the combo stays enabled here.
					object[] o = new object[1];
					o[0]="112";
					comboTelecommand1.Items.AddRange(o);
					comboTelecommand1.SelectedItem="112";
					textRXMMSI.Visible=false;
					comboENDmsg.Items.Clear();
					object[] o1 = new object[1];
					o1[0]="127";
					comboENDmsg.Items.AddRange(o1);
					comboENDmsg.SelectedItem="127";
				}
			}
			else if ((comboCategory.Text=="108" || comboCategory.Text=="110") && comboFormat.Text=="116")
			{
				// category 110 & 108 for index 116
				// clear interrogation telecommand ComboBox for category 108
				comboTelecommand1.Items.Clear();
				// Categories 108 and 110 under format 116 get telecommand 100; category 110 also
				// offers 110 and 111 for the second telecommand, while 108 offers only 126.
				comboTelecommand1.Text="";

				// index 116
				object[] o0 = new object[1];
				o0[0]="100";
				comboTelecommand1.Items.AddRange(o0);
				comboTelecommand1.SelectedItem="100";
				comboTelecommand2.Items.Clear();
				if(comboCategory.Text=="110")
				{
					object[] o1 = new object[3];
					o1[0]="110";
					o1[1]="111";
					o1[2]="126";
					comboTelecommand2.Items.AddRange(o1);
				}
				else
				{
					object[] o1 = new object[1];
					o1[0]="126";
					comboTelecommand2.Items.AddRange(o1);
				}
				comboTelecommand2.SelectedItem="126";
				label2Telecmd.Visible=true;
				comboTelecommand2.Visible=true;
				/* change message */
				text2teleMsg.Visible=true;
				textVTS1.Visible=false;
				labelMsg.Visible=true;
				checkPosition.Visible=true;
				checkBoxNoInformation.Visible=true;
				label1VTSsymbol.Visible=false;
				label1Telecommand.Visible=true;
				textRXMMSI.Visible=false;
				labelRXMMSI.Visible=false;
				comboENDmsg.Items.Clear();
				object[] o2 = new object[1];
				o2[0]="127";
				comboENDmsg.Items.AddRange(o2);
				comboENDmsg.SelectedItem="127";
				// The end message is fixed to 127, as the format handler does for 116.
				comboENDmsg.Enabled=false;
			}
			else if (comboFormat.SelectedItem=="102")
			{
				// clear interrogation telecommand ComboBox  for attributes 109 & 113
				// describing a review or an existing VTS in a defined area
				// OR request review of VTS1
				comboTelecommand1.Items.Clear();
				// Reached for format 102 with any category except 103 and 112, which are handled
				// above.
				object[] o1 = new object[2];
				o1[0]="109";
				o1[1]="113";
				comboTelecommand1.Items.AddRange(o1);
				comboTelecommand1.SelectedItem="109";
				// clear interrogation telecommand ComboBox for attributes 110 & 126 & 111
				comboTelecommand2.Items.Clear();
				// Category 110 offers 110, 111 and 126 as the second telecommand, and any other
				// category offers only 126; 126 is selected in both cases.
				if(comboCategory.SelectedItem=="110")
				{
					object[] o = new object[3];
					o[0]="110";
					o[1]="111";
					o[2]="126";
					comboTelecommand2.Items.AddRange(o);
				}
				else
				{
					object[] o = new object[1];
					o[0]="126";
					comboTelecommand2.Items.AddRange(o);
				}
				comboTelecommand2.SelectedItem="126";
				comboTelecommand2.Visible=true;
				label2Telecmd.Visible=true;
				text2teleMsg.Visible=true;
				/* change message */
				textVTS1.Visible=false;
				labelMsg.Visible=true;
				checkPosition.Visible=true;
				checkBoxNoInformation.Visible=true;
				label1VTSsymbol.Visible=false;
				label1Telecommand.Visible=true;
				textRXMMSI.Visible=false;
				labelRXMMSI.Visible=false;
				comboENDmsg.Enabled=true;
			}
			else if (comboFormat.SelectedItem!="102" && comboFormat.SelectedItem!="123")
			{
				// clear interrogation telecommand ComboBox
				comboTelecommand1.Items.Clear();
				// Catches the remaining combinations except formats 102 and 123, for example
				// category 108 with a fall-through format such as 104; format 123 matches no
				// branch, so its lists stay as the format handler set them.
				object[] o = new object[4];
				o[0]="100";
				o[1]="101";
				o[2]="103";
				o[3]="118";
				comboTelecommand1.Items.AddRange(o);
				comboTelecommand1.SelectedItem="100";
				comboTelecommand2.Visible=true;
				// Setting Text to 126 does not rebuild the second list; the list keeps the items
				// the format handler set.
				comboTelecommand2.Text="126";
				label2Telecmd.Visible=true;
				text2teleMsg.Visible=true;
				/* change message */
				textVTS1.Visible=false;
				labelMsg.Visible=true;
				checkPosition.Visible=true;
				checkBoxNoInformation.Visible=true;
				label1VTSsymbol.Visible=false;
				label1Telecommand.Visible=true;
				textRXMMSI.Visible=false;
				labelRXMMSI.Visible=false;
				comboENDmsg.Enabled=true;
			}
		}

		// needed to call the c++ module
		private unsafe void MarshalString(string s, std.basic_string* os)
		{
			// The ANSI copy lives in unmanaged memory, so it must be released with FreeHGlobal
			// after Module1.assign returns.
			IntPtr p = Marshal.StringToHGlobalAnsi(s);
			// StringToHGlobalAnsi produces a null-terminated copy in the system ANSI code page, so
			// characters without an ANSI mapping are replaced; the pointer is cast to sbyte* for
			// the native call.
			sbyte* nativeString = (sbyte*)p.ToPointer();
			// Module1.assign receives the target string object and the byte pointer, so os must
			// point to a valid native string object for the whole call.
			Module1.assign(os,nativeString);

			// Freeing here assumes Module1.assign has finished with the buffer; anything that keeps
			// the pointer past this call would read freed memory.
			Marshal.FreeHGlobal(p);
		} // MarshalString
	} // public partial class Form1 : System.Windows.Forms.Form
} // End namespace Testbox
