namespace Testbox
{
	using System.Drawing;
	using System.Windows.Forms;

	partial class Form1
	{
		private System.ComponentModel.IContainer components=null;

		// free the components
		protected override void Dispose(bool disposing)
		{
			if (disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// create the controls of the window
		private void InitializeComponent()
		{
			components=new System.ComponentModel.Container();
			tabControl1=new TabControl();
			tabDSC=new TabPage();
			tabAIS=new TabPage();
			tabSettings=new TabPage();
			serialPort1=new System.IO.Ports.SerialPort(components);
			btnOpenComport=new Button();
			comboComport=new ComboBox();
			buttonLogfile=new Button();
			textFileName=new TextBox();
			comboFormat=new ComboBox();
			comboCategory=new ComboBox();
			comboTelecommand1=new ComboBox();
			comboTelecommand2=new ComboBox();
			comboENDmsg=new ComboBox();
			comboBoxNatureOfDistress=new ComboBox();
			textRXMMSI=new TextBox();
			text2teleMsg=new TextBox();
			textBoxDistressID=new TextBox();
			textVTS1=new TextBox();
			textDSCSec=new TextBox();
			checkBoxNoInformation=new CheckBox();
			checkPosition=new CheckBox();
			checkPositionReq=new CheckBox();
			groupPositionInput=new GroupBox();
			textBoxLatMin4=new TextBox();
			textBoxLongMin4=new TextBox();
			groupBoxArea=new GroupBox();
			labelCategory=new Label();
			label1Telecommand=new Label();
			label2Telecmd=new Label();
			labelRXMMSI=new Label();
			labelNatureOfDistress=new Label();
			labelDistressID=new Label();
			labelDSCSec=new Label();
			labelMsg=new Label();
			labelMessage=new Label();
			label1VTSsymbol=new Label();
			buttonTMF=new Button();
			buttonTHF=new Button();
			SuspendLayout();

			// tabControl1
			tabControl1.Name="tabControl1";
			tabControl1.Dock=DockStyle.Fill;
			tabControl1.Controls.AddRange(new Control[] {tabDSC, tabAIS, tabSettings});
			tabDSC.Name="tabDSC";
			tabDSC.Text="DSC";
			tabAIS.Name="tabAIS";
			tabAIS.Text="AIS";
			tabSettings.Name="tabSettings";
			tabSettings.Text="Settings";

			// tabSettings
			btnOpenComport.Name="btnOpenComport";
			btnOpenComport.Text="Open comport";
			btnOpenComport.Location=new Point(10,10);
			btnOpenComport.Size=new Size(100,23);
			btnOpenComport.Click+=new System.EventHandler(btnOpenComport_Click);
			comboComport.Name="comboComport";
			comboComport.Location=new Point(120,11);
			comboComport.Size=new Size(300,21);
			buttonLogfile.Name="buttonLogfile";
			buttonLogfile.Text="Logfile...";
			buttonLogfile.Location=new Point(10,40);
			buttonLogfile.Size=new Size(100,23);
			buttonLogfile.Click+=new System.EventHandler(buttonLogfile_Click);
			textFileName.Name="textFileName";
			textFileName.Location=new Point(120,41);
			textFileName.Size=new Size(300,20);
			tabSettings.Controls.AddRange(new Control[] {btnOpenComport, comboComport, buttonLogfile, textFileName});

			// tabDSC, row format and category
			comboFormat.Name="comboFormat";
			comboFormat.Location=new Point(10,8);
			comboFormat.Size=new Size(50,21);
			comboFormat.Items.AddRange(new object[] {"102","112","114","116","120","121","123"});
			comboFormat.SelectedIndexChanged+=new System.EventHandler(comboFormat_SelectedIndexChanged);
			labelCategory.Name="labelCategory";
			labelCategory.Text="Category";
			labelCategory.Location=new Point(65,11);
			labelCategory.AutoSize=true;
			comboCategory.Name="comboCategory";
			comboCategory.Location=new Point(200,8);
			comboCategory.SelectedIndexChanged+=new System.EventHandler(comboCategory_SelectedIndexChanged);

			// row MMSI
			labelRXMMSI.Name="labelRXMMSI";
			labelRXMMSI.Text="MMSI";
			labelRXMMSI.Location=new Point(65,35);
			labelRXMMSI.AutoSize=true;
			textRXMMSI.Name="textRXMMSI";
			textRXMMSI.Location=new Point(200,32);
			textRXMMSI.Size=new Size(121,20);

			// row nature of distress
			labelNatureOfDistress.Name="labelNatureOfDistress";
			labelNatureOfDistress.Text="Nature of distress";
			labelNatureOfDistress.Location=new Point(65,59);
			labelNatureOfDistress.AutoSize=true;
			comboBoxNatureOfDistress.Name="comboBoxNatureOfDistress";
			comboBoxNatureOfDistress.Location=new Point(200,56);

			// row telecommand 1 or VTS symbol
			label1Telecommand.Name="label1Telecommand";
			label1Telecommand.Text="Telecommand 1";
			label1Telecommand.Location=new Point(65,83);
			label1Telecommand.AutoSize=true;
			label1VTSsymbol.Name="label1VTSsymbol";
			label1VTSsymbol.Text="VTS symbol";
			label1VTSsymbol.Location=new Point(65,83);
			label1VTSsymbol.AutoSize=true;
			comboTelecommand1.Name="comboTelecommand1";
			comboTelecommand1.Location=new Point(200,80);
			textVTS1.Name="textVTS1";
			textVTS1.Location=new Point(330,80);
			textVTS1.Size=new Size(150,20);

			// row telecommand 2 and message
			label2Telecmd.Name="label2Telecmd";
			label2Telecmd.Text="Telecommand 2";
			label2Telecmd.Location=new Point(65,107);
			label2Telecmd.AutoSize=true;
			comboTelecommand2.Name="comboTelecommand2";
			comboTelecommand2.Location=new Point(200,104);
			text2teleMsg.Name="text2teleMsg";
			text2teleMsg.Location=new Point(330,104);
			text2teleMsg.Size=new Size(150,20);

			// row distress ID
			labelDistressID.Name="labelDistressID";
			labelDistressID.Text="Distress ID";
			labelDistressID.Location=new Point(65,131);
			labelDistressID.AutoSize=true;
			textBoxDistressID.Name="textBoxDistressID";
			textBoxDistressID.Location=new Point(200,128);
			textBoxDistressID.Size=new Size(121,20);

			// row message
			labelMsg.Name="labelMsg";
			labelMsg.Text="Message";
			labelMsg.Location=new Point(65,155);
			labelMsg.AutoSize=true;
			checkPosition.Name="checkPosition";
			checkPosition.Text="Position";
			checkPosition.Location=new Point(200,152);
			checkBoxNoInformation.Name="checkBoxNoInformation";
			checkBoxNoInformation.Text="No information";
			checkBoxNoInformation.Location=new Point(310,152);
			checkBoxNoInformation.Size=new Size(120,24);

			// row DSE
			labelDSCSec.Name="labelDSCSec";
			labelDSCSec.Text="DSE seconds";
			labelDSCSec.Location=new Point(65,179);
			labelDSCSec.AutoSize=true;
			textDSCSec.Name="textDSCSec";
			textDSCSec.Location=new Point(200,176);
			textDSCSec.Size=new Size(60,20);
			checkPositionReq.Name="checkPositionReq";
			checkPositionReq.Text="Position request";
			checkPositionReq.Location=new Point(310,176);
			checkPositionReq.Size=new Size(120,24);

			// row position and area
			groupPositionInput.Name="groupPositionInput";
			groupPositionInput.Text="Position";
			groupPositionInput.Location=new Point(10,205);
			groupPositionInput.Size=new Size(250,50);
			textBoxLatMin4.Name="textBoxLatMin4";
			textBoxLatMin4.Location=new Point(10,20);
			textBoxLatMin4.Size=new Size(100,20);
			textBoxLongMin4.Name="textBoxLongMin4";
			textBoxLongMin4.Location=new Point(120,20);
			textBoxLongMin4.Size=new Size(100,20);
			groupPositionInput.Controls.AddRange(new Control[] {textBoxLatMin4, textBoxLongMin4});
			groupBoxArea.Name="groupBoxArea";
			groupBoxArea.Text="Area";
			groupBoxArea.Location=new Point(270,205);
			groupBoxArea.Size=new Size(250,50);

			// row end of message and send
			comboENDmsg.Name="comboENDmsg";
			comboENDmsg.Location=new Point(10,267);
			comboENDmsg.Size=new Size(50,21);
			labelMessage.Name="labelMessage";
			labelMessage.Text="Send";
			labelMessage.Location=new Point(65,270);
			labelMessage.AutoSize=true;
			buttonTMF.Name="buttonTMF";
			buttonTMF.Text="TMF";
			buttonTMF.Location=new Point(200,265);
			buttonTHF.Name="buttonTHF";
			buttonTHF.Text="THF";
			buttonTHF.Location=new Point(285,265);
			tabDSC.Controls.AddRange(new Control[] {comboFormat, labelCategory, comboCategory, labelRXMMSI, textRXMMSI,
				labelNatureOfDistress, comboBoxNatureOfDistress, label1Telecommand, label1VTSsymbol, comboTelecommand1, textVTS1,
				label2Telecmd, comboTelecommand2, text2teleMsg, labelDistressID, textBoxDistressID, labelMsg, checkPosition,
				checkBoxNoInformation, labelDSCSec, textDSCSec, checkPositionReq, groupPositionInput, groupBoxArea,
				comboENDmsg, labelMessage, buttonTMF, buttonTHF});

			// Form1
			Name="Form1";
			Text="Testbox";
			ClientSize=new Size(540,330);
			Controls.Add(tabControl1);
			ResumeLayout(false);
		}

		private TabControl tabControl1;
		private TabPage tabDSC;
		private TabPage tabAIS;
		private TabPage tabSettings;
		private System.IO.Ports.SerialPort serialPort1;
		private Button btnOpenComport;
		private ComboBox comboComport;
		private Button buttonLogfile;
		private TextBox textFileName;
		private ComboBox comboFormat;
		private ComboBox comboCategory;
		private ComboBox comboTelecommand1;
		private ComboBox comboTelecommand2;
		private ComboBox comboENDmsg;
		private ComboBox comboBoxNatureOfDistress;
		private TextBox textRXMMSI;
		private TextBox text2teleMsg;
		private TextBox textBoxDistressID;
		private TextBox textVTS1;
		private TextBox textDSCSec;
		private CheckBox checkBoxNoInformation;
		private CheckBox checkPosition;
		private CheckBox checkPositionReq;
		private GroupBox groupPositionInput;
		private TextBox textBoxLatMin4;
		private TextBox textBoxLongMin4;
		private GroupBox groupBoxArea;
		private Label labelCategory;
		private Label label1Telecommand;
		private Label label2Telecmd;
		private Label labelRXMMSI;
		private Label labelNatureOfDistress;
		private Label labelDistressID;
		private Label labelDSCSec;
		private Label labelMsg;
		private Label labelMessage;
		private Label label1VTSsymbol;
		private Button buttonTMF;
		private Button buttonTHF;
	}
}
