/*
 * Runs the application's message loop with the builder form, returning once that form closes.
 */
using System;
using System.Windows.Forms;
using CitizenBuilder.Forms;

namespace CitizenBuilder {
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.Run(new CitizenBuilderForm());
		}
	}
}
