using System;
using System.Drawing;

namespace L3D.Controls {
	/* The controls that CitizenBuilder's forms are drawn with: each is the Windows Forms control of the same name. */
	public class Form : System.Windows.Forms.Form
	{
		/* The font that the forms' layouts are made for, one for all of them. */
		private static readonly Font _Font = new Font("Verdana", 8F);

		public Form()
		{
			Font = _Font;
		}

		/* A form closed in its Load event is not shown: Mono raises Shown for it all the same, .NET does not. */
		protected override void OnShown(EventArgs e)
		{
			if (!IsDisposed) {
				base.OnShown(e);
			}
		}
	}

	public class Button : System.Windows.Forms.Button
	{
	}

	public class CheckBox : System.Windows.Forms.CheckBox
	{
	}

	public class ComboBox : System.Windows.Forms.ComboBox
	{
	}

	public class DateTimePicker : System.Windows.Forms.DateTimePicker
	{
	}

	public class GroupBox : System.Windows.Forms.GroupBox
	{
	}

	public class Label : System.Windows.Forms.Label
	{
	}

	public class TextBox : System.Windows.Forms.TextBox
	{
	}
}
