/*
 * Login dialog whose properties a caller reads after it closes: Exit stays true unless Login is
 * clicked with a numeric port.
 */
using System;
using System.Windows.Forms;

namespace CitizenBuilder.Forms {
	public sealed partial class LoginForm : L3D.Controls.Form
	{
		private bool _Exit = true;
		private int _Port;

		public LoginForm()
		{
			InitializeComponent();
		}

		public bool Exit
		{
			get { return _Exit; }
		}

		public string Host
		{
			get { return HostTextBox.Text; }
		}

		public int Port
		{
			get { return _Port; }
		}

		public string Password
		{
			get { return PasswordTextBox.Text; }
		}

		private void LoginButtonClick(object sender, EventArgs e)
		{
			// On failure TryParse sets _Port to 0, so a port such as "abc" leaves Port at 0 and
			// the dialog open.
			if (!Int32.TryParse(PortTextBox.Text, out _Port)) {
				MessageBox.Show("The port must be a number.", "Invalid port", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			_Exit = false;
			Close();
		}
	}
}
