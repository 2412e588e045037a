namespace Testbox
{
	using System;
	using System.Windows.Forms;

	static class Program
	{
		// start of the program
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}
	}
}
