/*
 * Drives the Testbox window through its controls as a user would and checks what it shows. Each
 * test builds the form with Open, which sets a licence value in the current user's registry only
 * while the constructor runs, then shows the form on one tab. Find looks controls up by name
 * across the whole control tree. Answer handles the modal dialog that a button click opens, from a
 * timer on the UI thread. The theories cover how the licence enables tabs, the combo lists and
 * visibility of the DSC call controls for each format and category, opening the serial port, and
 * choosing the log file.
 */
namespace Testbox.Tests
{
	using System;
	using System.IO;
	using System.IO.Ports;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using Xunit;

	public class Form1Tests
	{
		// the window as the program builds it, with the licence value intLicens (0: none), shown on tabName
		private static Form1 Open(int intLicens, string tabName)
		{
			Form1 form;
			// Licence 0 writes nothing, so the window is built with no Licence value at all.
			if (intLicens!=0)
			{
				// Written as a DWORD under HKCU\Software\Testbox before the constructor runs.
				Registry.CurrentUser.CreateSubKey("Software\\Testbox").SetValue("Licence",intLicens,RegistryValueKind.DWord);
			}
			try
			{
				form=new Form1();
			}
			finally
			{
				// The key is removed even when the constructor throws, and false keeps the delete
				// from throwing when licence 0 created no key.
				Registry.CurrentUser.DeleteSubKey("Software\\Testbox",false);
			}
			// Show is needed because a control reports Visible as true only while its form and
			// parents are shown.
			form.Show();
			// Selecting the page makes its controls visible for the assertions.
			Find<TabControl>(form,"tabControl1").SelectedTab=Find<TabPage>(form,tabName);
			return form;
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			// The search includes nested controls, and Single fails the test when a name is
			// missing or used twice.
			return (T)form.Controls.Find(name,true).Single();
		}

		// answers the next modal dialog from a timer, as a user would
		private static Timer Answer(Action<Form> answer)
		{
			Timer timer=new Timer();
			// Polls every 200 ms; a Windows Forms timer ticks on the UI thread, so it keeps firing
			// inside the modal dialog's message loop.
			timer.Interval=200;
			timer.Tick+=(sender,e)=>
			{
				// The newest modal form is taken to be the dialog that the click opened.
				Form dialog=Application.OpenForms.Cast<Form>().LastOrDefault(f=>f.Modal);
				if (dialog!=null)
				{
					// Stopped before answering, so a dialog gets one answer only, even if answer
					// runs slowly.
					timer.Stop();
					answer(dialog);
				}
			};
			timer.Start();
			// The caller disposes the timer, which also ends the polling when no dialog appeared.
			return timer;
		}

		[Theory]
		[InlineData(0,false,false)]
		[InlineData(2,true,false)]
		public void LicenceGatesTabs(int intLicens, bool dsc, bool ais)
		{
			// Opened on Settings, the one tab expected to be enabled for every licence.
			using (Form1 form=Open(intLicens,"tabSettings"))
			{
				Assert.Equal(dsc,Find<TabPage>(form,"tabDSC").Enabled);
				Assert.Equal(ais,Find<TabPage>(form,"tabAIS").Enabled);
				Assert.True(Find<TabPage>(form,"tabSettings").Enabled);
			}
		}

		// lists: "combo=item,item;combo=item", shown (visible and enabled) and hidden: "control,control"
		[Theory]
		// format: each branch of comboFormat_SelectedIndexChanged, with the category that it selects
		[InlineData("102",null,"comboCategory=108,110;comboTelecommand1=109,113;comboTelecommand2=126;comboENDmsg=127","groupBoxArea,comboTelecommand2","textRXMMSI,labelRXMMSI",18)]
		[InlineData("112",null,"comboBoxNatureOfDistress=100,101,102,103,104,105,106,107,108,109,110,112;comboENDmsg=127","labelNatureOfDistress,comboBoxNatureOfDistress,groupPositionInput","comboCategory,buttonTMF,textRXMMSI,text2teleMsg,textBoxLatMin4",18)]
		[InlineData("114",null,"comboCategory=100,103,108,112;comboTelecommand1=100,101,103,118;comboENDmsg=117,122,127","text2teleMsg,comboTelecommand2,label1Telecommand","textRXMMSI,groupBoxArea,label1VTSsymbol",18)]
		[InlineData("116",null,"comboCategory=103,108,110,112;comboTelecommand1=100;comboTelecommand2=126;comboENDmsg=127","text2teleMsg,comboTelecommand2,checkPosition","textRXMMSI,labelRXMMSI,groupBoxArea",18)]
		[InlineData("120",null,"comboCategory=100,103,108,112;comboTelecommand1=100,101,103,109,118;comboENDmsg=117,122,127","textRXMMSI,labelRXMMSI,text2teleMsg,checkPosition","groupBoxArea,textVTS1,comboBoxNatureOfDistress",18)]
		[InlineData("121",null,"comboENDmsg=117,122,127","buttonTMF,comboENDmsg","comboCategory,comboTelecommand1,comboTelecommand2,text2teleMsg,checkPosition,labelMsg,textRXMMSI",18)]
		[InlineData("123",null,"comboCategory=100;comboTelecommand1=100,101,105,106;comboENDmsg=117,122,127","textRXMMSI,text2teleMsg,comboTelecommand2","groupBoxArea",24)]
		// category: each branch of comboCategory_SelectedIndexChanged that a user reaches
		[InlineData("120","103","comboTelecommand1=100,103,108,109,110,111,112,115,116,119,120,124","textRXMMSI,labelRXMMSI,label1VTSsymbol","label1Telecommand,text2teleMsg,buttonTMF,buttonTHF",18)]
		[InlineData("116","103","comboTelecommand1=100,103,108,109,110,111,112,115,116,119,120,124","label1VTSsymbol","textRXMMSI,labelRXMMSI",18)]
		[InlineData("120","108","comboTelecommand1=100,101,103,109,118,121","text2teleMsg,label1Telecommand,checkPosition","label1VTSsymbol,textVTS1",18)]
		[InlineData("116","112","comboTelecommand1=110;comboENDmsg=127","labelNatureOfDistress,comboBoxNatureOfDistress,labelDistressID,groupPositionInput","textRXMMSI,labelRXMMSI,buttonTMF,text2teleMsg",18)]
		[InlineData("120","112","comboTelecommand1=112;comboENDmsg=117,122,127","labelNatureOfDistress,comboBoxNatureOfDistress,textRXMMSI,labelRXMMSI","comboTelecommand2,text2teleMsg,buttonTMF",18)]
		[InlineData("116","110","comboTelecommand1=100;comboTelecommand2=110,111,126;comboENDmsg=127","comboTelecommand2,text2teleMsg","textRXMMSI,labelDistressID",18)]
		[InlineData("102","110","comboTelecommand1=109,113;comboTelecommand2=110,111,126","comboTelecommand2,text2teleMsg","textRXMMSI,labelRXMMSI",18)]
		[InlineData("114","108","comboTelecommand1=100,101,103,118;comboENDmsg=117,122,127","comboTelecommand2,label1Telecommand","textRXMMSI,labelRXMMSI,label1VTSsymbol",18)]
		// format then: a format chosen after format and category
		[InlineData("120","103","comboENDmsg=127","labelNatureOfDistress,comboBoxNatureOfDistress,groupPositionInput","label1VTSsymbol,textVTS1,comboCategory",18,"112")]
		[InlineData("120","103","comboENDmsg=117,122,127","buttonTMF,comboENDmsg","label1VTSsymbol,textVTS1,comboTelecommand1",18,"121")]
		[InlineData("102",null,"comboCategory=100","textRXMMSI,labelRXMMSI,text2teleMsg","groupBoxArea",24,"123")]
		public void ComposeCall(string format, string category, string lists, string shown, string hidden, int maxLength, string then=null)
		{
			// Licence 2 enables the DSC tab, as LicenceGatesTabs expects.
			using (Form1 form=Open(2,"tabDSC"))
			{
				Find<ComboBox>(form,"comboFormat").SelectedItem=format;
				if (category!=null)
				{
					Find<ComboBox>(form,"comboCategory").SelectedItem=category;
				}
				if (then!=null)
				{
					Find<ComboBox>(form,"comboFormat").SelectedItem=then;
				}
				// A list such as "comboENDmsg=117,122,127" splits into the combo name and its
				// items, which are compared after joining them with commas, so order and count
				// must match exactly.
				foreach (string list in lists.Split(';'))
				{
					string[] nameItems=list.Split('=');
					Assert.Equal(nameItems[1],string.Join(",",Find<ComboBox>(form,nameItems[0]).Items.Cast<object>()));
				}
				// Shown controls must be both visible and enabled; the name becomes the failure
				// message.
				Assert.All(shown.Split(','),name=>Assert.True(Find<Control>(form,name).Visible && Find<Control>(form,name).Enabled,name));
				Assert.All(hidden.Split(','),name=>Assert.False(Find<Control>(form,name).Visible,name));
				// In this data text2teleMsg takes 24 characters for format 123 and 18 for every
				// other format.
				Assert.Equal(maxLength,Find<TextBox>(form,"text2teleMsg").MaxLength);
			}
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void OpenComport(bool radio)
		{
			using (Form1 form=Open(0,"tabSettings"))
			{
				bool answered=false;
				Button btnOpenComport=Find<Button>(form,"btnOpenComport");
				// The radio case takes the port name from TESTBOX_PORT, so it needs a real port;
				// the other case leaves the name empty.
				Find<ComboBox>(form,"comboComport").Text=radio ? Environment.GetEnvironmentVariable("TESTBOX_PORT") : "";
				// PerformClick returns only after any dialog it opened has been closed, and then
				// the timer is disposed.
				using (Answer(dialog=>{answered=true; dialog.Close();}))
				{
					btnOpenComport.PerformClick();
				}
				// The port field is private, so it is read by reflection.
				SerialPort serialPort1=(SerialPort)typeof(Form1).GetField("serialPort1",BindingFlags.NonPublic|BindingFlags.Instance).GetValue(form);
				Assert.Equal(radio,serialPort1.IsOpen);
				Assert.Equal(!radio,btnOpenComport.Enabled);
				// A dialog is expected only when the port stays closed, and then the button stays
				// enabled.
				Assert.Equal(!radio,answered);
			}
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void LogfileDialog(bool save)
		{
			using (Form1 form=Open(0,"tabSettings"))
			{
				// A new Guid gives each run its own file name, so runs cannot collide.
				string fileName=Path.Combine(Path.GetTempPath(),Guid.NewGuid()+".csv");
				TextBox textFileName=Find<TextBox>(form,"textFileName");
				textFileName.Text="messages.csv";
				using (Answer(dialog=>
				{
					// the file name box holds the preset name
					dialog.Controls.OfType<ComboBox>().Single(c=>c.Text=="messages.csv").Text=fileName;
					((Button)(save ? dialog.AcceptButton : dialog.CancelButton)).PerformClick();
				}))
				{
					Find<Button>(form,"buttonLogfile").PerformClick();
				}
				// Saving puts the chosen name in the box, while cancelling leaves the preset name.
				Assert.Equal(save ? fileName : "messages.csv",textFileName.Text);
			}
		}
	}
}
