/*
 * Logs in to a universe as admin and then adds, changes or deletes citizen accounts in bulk
 * through the static Interface wrapper. The Load handler takes host, port and password from a
 * modal LoginForm. The Shown handler then initialises the API and logs in, and only a successful
 * login starts WaitTimer, whose ticks keep calling Interface.Wait. Each bulk operation checks its
 * input, asks for confirmation, and loops over citizens one at a time, counting successes and
 * errors and logging each step; add and password-change runs can then save name/password pairs to
 * a file. Random passwords come from a shared cryptographic generator, and Dispose logs out and
 * terminates the API when it was initialised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CitizenBuilder;

namespace CitizenBuilder.Forms {
	public sealed partial class CitizenBuilderForm : L3D.Controls.Form
	{
		private string _Host;
		private int _Port;
		private string _Password;
		/// <summary>
		/// Shared cryptographic source; only NextRandomIndex reads from it, once per password
		/// character.
		/// </summary>
		private RandomNumberGenerator _Random = RandomNumberGenerator.Create();

		public CitizenBuilderForm()
		{
			InitializeComponent();

			// Index 0 is the choice for which the change handlers enable the password text box, so
			// these defaults start on a non-manual password type and on the dated expiration type.
			AddPasswordTypeComboBox.SelectedIndex = 1;
			AddExpirationTypeComboBox.SelectedIndex = 0;
			ChangePasswordTypeComboBox.SelectedIndex = 1;
			ChangeExpirationTypeComboBox.SelectedIndex = 0;
			// Default expiration is the last second (23:59:59) of the day one year from today, in
			// local time.
			AddExpirationDateTimePicker.Value = DateTime.Today.AddYears(1).Add(new TimeSpan(23, 59, 59));
			ChangeExpirationDateTimePicker.Value = DateTime.Today.AddYears(1).Add(new TimeSpan(23, 59, 59));
			// Kept disabled to match ChangeExpirationCheckBoxChanged, which enables the picker
			// only once the expiration change box is ticked.
			ChangeExpirationDateTimePicker.Enabled = false;
		}

		private void CitizenBuilderFormLoad(object sender, EventArgs e)
		{
			// ShowDialog blocks until the login dialog closes; the values copied below are what
			// CitizenBuilderFormShown later passes to Interface.Login.
			LoginForm login = new LoginForm();
			login.ShowDialog();
			if (login.Exit) {
				Close();
			}
			_Host = login.Host;
			_Port = login.Port;
			_Password = login.Password;
		}

		private void CitizenBuilderFormShown(object sender, EventArgs e)
		{
			// Initialise and Login block the UI thread, so SetStatus refreshes the label straight
			// away to show progress during them.
			Invalidate();
			try {
				SetStatus("Initialising AW API...");
				Interface.Initialise();
				SetStatus("Logging in...");
				Interface.Login(_Host, _Port, _Password);
			} catch (Exception exception) {
				AddLogMessage(exception.Message + Environment.NewLine);
				SetStatus("Unable to login as universe admin.");
				AddCitizensTabButton.Enabled = false;
				ChangeCitizensTabButton.Enabled = false;
				DeleteCitizensTabButton.Enabled = false;
				AddCitizensGroupBox.Visible = false;
				ChangeCitizensGroupBox.Visible = false;
				DeleteCitizensGroupBox.Visible = false;
				return;
			}
			SetStatus("Logged in as universe admin.");
			// Timer-driven polling starts only after a successful admin login.
			WaitTimer.Start();
		}

		private void AddCitizensTabButtonClick(object sender, EventArgs e)
		{
			AddCitizensGroupBox.Visible = true;
			ChangeCitizensGroupBox.Visible = false;
			DeleteCitizensGroupBox.Visible = false;
		}

		private void ChangeCitizensTabButtonClick(object sender, EventArgs e)
		{
			AddCitizensGroupBox.Visible = false;
			ChangeCitizensGroupBox.Visible = true;
			DeleteCitizensGroupBox.Visible = false;
		}

		private void DeleteCitizensTabButtonClick(object sender, EventArgs e)
		{
			AddCitizensGroupBox.Visible = false;
			ChangeCitizensGroupBox.Visible = false;
			DeleteCitizensGroupBox.Visible = true;
		}

		private void AddAutonumberCheckBoxChanged(object sender, EventArgs e)
		{
			AddNameAutonumberStartTextBox.Enabled = AddNameAutonumberCheckBox.Checked;
		}

		private void AddPasswordTypeComboBoxChanged(object sender, EventArgs e)
		{
			AddPasswordTextBox.Enabled = (AddPasswordTypeComboBox.SelectedIndex == 0);
		}

		private void AddExpirationTypeComboBoxChanged(object sender, EventArgs e)
		{
			AddExpirationDateTimePicker.Enabled = (AddExpirationTypeComboBox.SelectedIndex == 0);
		}

		private void AddCitizensButtonClick(object sender, EventArgs e)
		{
			AddCitizens();
		}

		#region Change citizens tab

		private void ChangeEnabledCheckBoxChanged(object sender, EventArgs e)
		{
			// Together with ChangeDisableCheckBoxChanged this makes the two boxes mutually
			// exclusive; both unchecked means the Enabled flag is left as fetched.
			if (ChangeEnabledCheckBox.Checked) {
				ChangeDisableCheckBox.Checked = false;
			}
		}

		private void ChangeDisableCheckBoxChanged(object sender, EventArgs e)
		{
			if (ChangeDisableCheckBox.Checked) {
				ChangeEnabledCheckBox.Checked = false;
			}
		}

		private void ChangeNameCheckBoxChanged(object sender, EventArgs e)
		{
			ChangeNameTextBox.Enabled = ChangeNameCheckBox.Checked;
			ChangeNameAutonumberCheckBox.Enabled = ChangeNameCheckBox.Checked;
			// The autonumber start field is editable only when both the name change and
			// autonumbering are ticked.
			ChangeNameAutonumberStartTextBox.Enabled = (ChangeNameCheckBox.Checked && ChangeNameAutonumberCheckBox.Checked);
		}

		private void ChangeNameAutonumberCheckBoxChanged(object sender, EventArgs e)
		{
			ChangeNameAutonumberStartTextBox.Enabled = ChangeNameAutonumberCheckBox.Checked;
		}

		private void ChangePasswordCheckBoxChanged(object sender, EventArgs e)
		{
			// Manual password text is editable only when a password change is requested and the
			// type is index 0.
			ChangePasswordTextBox.Enabled = (ChangePasswordCheckBox.Checked && ChangePasswordTypeComboBox.SelectedIndex == 0);
			ChangePasswordTypeComboBox.Enabled = ChangePasswordCheckBox.Checked;
		}

		private void ChangePasswordTypeComboBoxChanged(object sender, EventArgs e)
		{
			ChangePasswordTextBox.Enabled = (ChangePasswordTypeComboBox.SelectedIndex == 0);

		}

		private void ChangeEmailCheckBoxChanged(object sender, EventArgs e)
		{
			ChangeEmailTextBox.Enabled = ChangeEmailCheckBox.Checked;
		}

		private void ChangeExpirationCheckBoxChanged(object sender, EventArgs e)
		{
			ChangeExpirationDateTimePicker.Enabled = (ChangeExpirationCheckBox.Checked && ChangeExpirationTypeComboBox.SelectedIndex == 0);
			ChangeExpirationTypeComboBox.Enabled = ChangeExpirationCheckBox.Checked;
		}

		private void ChangeExpirationTypeComboBoxChanged(object sender, EventArgs e)
		{
			ChangeExpirationDateTimePicker.Enabled = (ChangeExpirationTypeComboBox.SelectedIndex == 0);
		}

		private void ChangeCommentCheckBoxChanged(object sender, EventArgs e)
		{
			ChangeCommentTextBox.Enabled = ChangeCommentCheckBox.Checked;
			ChangeCommentAppendCheckBox.Enabled = ChangeCommentCheckBox.Checked;
		}

		private void ChangeCitizensButtonClick(object sender, EventArgs e)
		{
			ChangeCitizens();
		}

		#endregion

		#region Delete citizens tab

		private void DeleteCitizensButtonClick(object sender, EventArgs e)
		{
			DeleteCitizens();
		}

		#endregion

		private void WaitTimerTick(object sender, EventArgs e)
		{
			// Polls the API on every timer tick, passing zero to Wait.
			Interface.Wait(0);
		}

		private void AddLogMessage(string message)
		{
			// Appends, moves the caret to the end and scrolls so the newest line shows; Refresh
			// repaints at once because the bulk loops run on the UI thread and would otherwise not
			// redraw until they finish.
			LogTextBox.Text += message;
			LogTextBox.SelectionStart = LogTextBox.Text.Length;
			LogTextBox.ScrollToCaret();
			LogTextBox.Refresh();
		}

		public void SetStatus(string status)
		{
			StatusLabel.Text = "Status: " + status;
			StatusLabel.Refresh();
		}

		public void SetError(string error)
		{
			StatusLabel.Text = "ERROR: " + error;
			StatusLabel.Refresh();
		}

		private void AddCitizens()
		{
			int amount;
			
			// The count must parse and be positive; "0", "-3" or "abc" set an error status and
			// stop before any confirmation.
			if (!Int32.TryParse(AddAmountTextBox.Text, out amount) || amount <= 0) {
				SetError("Invalid number of citizens.");
				return;
			}
			
			SetStatus("Working...");

			if (MessageBox.Show(string.Format("Add {0} citizen{1}?", amount, amount != 1 ? "s" : ""), 
			                    "Confirm adding citizens", MessageBoxButtons.OKCancel, 
			                    MessageBoxIcon.Question) != DialogResult.OK) {
				SetStatus("Ready.");
				return;
			}

			// Matched on the displayed text: "Never" gives 0, and any other choice uses the picker
			// value as seconds since 1970 UTC.
			int expiration = AddExpirationTypeComboBox.Text == "Never" ? 0 : ToPosixTime(AddExpirationDateTimePicker.Value);
			int nameAutonumberStart = 0;
			// A failed parse leaves 0, so with name "Guest", start "10" and amount 3 the names are
			// Guest10, Guest11, Guest12, and with an empty start they are Guest0 to Guest2.
			Int32.TryParse(AddNameAutonumberStartTextBox.Text, out nameAutonumberStart);
			List<AWCitizen> logins = new List<AWCitizen>();
			int succeeded = 0;
			int errors = 0; 

			for (int i = 0; i < amount; i++) {
				string name = AddNameAutonumberCheckBox.Checked
					? string.Format("{0}{1}", AddNameTextBox.Text, i + nameAutonumberStart)
					: AddNameTextBox.Text;
				string password;
				// Picked inside the loop so each random type gives every account its own password;
				// the manual branch gives all of them the same text.
				switch (AddPasswordTypeComboBox.Text) {
					case "Random Numeric":
						password = GenerateRandomNumericPassword();
						break;
					case "Random Alphanumeric":
						password = GenerateRandomAlphanumericPassword();
						break;
					default:
						password = AddPasswordTextBox.Text;
						break;
				}
				try {
					AddLogMessage(string.Format("Adding citizen \"{0}\" with password \"{1}\" ... ", name, password));
					// AddCitizen returns the new number, which is fetched back, given its enabled
					// flag, expiration and comment, and written with ChangeCitizen; if that second
					// call throws, the account created by AddCitizen remains but is counted as an
					// error and left out of logins.
					AWCitizen citizen = Interface.GetCitizen(Interface.AddCitizen(name, password, AddEmailTextBox.Text));
					citizen.Enabled = AddEnabledCheckBox.Checked;
					citizen.Expiration = expiration;
					citizen.Comment = AddCommentTextBox.Text;
					Interface.ChangeCitizen(citizen.Number, citizen);
					// Only accounts whose add and change both succeeded are written to the login
					// file.
					logins.Add(citizen);
					AddLogMessage(string.Format("#{0} succes." + Environment.NewLine, citizen.Number));
					succeeded++;
				} catch (Exception exception) {
					AddLogMessage("ERROR: " + exception.Message + Environment.NewLine);
					errors++;
				}
			}

			AddLogMessage(Environment.NewLine);
			SetStatus(string.Format("Done ({0} citizens added, {1} errors).", succeeded, errors));

			// The save dialog appears even when no citizen was added; each line is the name, a
			// tab, then the password.
			if (LoginInfoFileDialog.ShowDialog() == DialogResult.OK) {
				try {
					StreamWriter writer = new StreamWriter(LoginInfoFileDialog.FileName);
					for (int i = 0; i < logins.Count; i++) {
						writer.WriteLine(logins[i].Name + "\t" + logins[i].Password);
					}
					writer.Close();
				} catch (Exception) {
					// A write failure only changes the status text; the log of added citizens
					// stays as it is.
					SetStatus(string.Format("Done ({0} citizens added, {1} errors). Error writing {2}.",
					                        succeeded, errors, LoginInfoFileDialog.FileName));
				}
			}
		}


		private void ChangeCitizens()
		{
			int start, end;
			
			// The range is inclusive, non-negative and ordered; 5 to 7 confirms "Change 3
			// citizens".
			if (!Int32.TryParse(ChangeStartNumberTextBox.Text, out start) 
			    || !Int32.TryParse(ChangeLastNumberTextBox.Text, out end) ||  start < 0 || end < 0 || start > end) {
				SetError("Invalid range of citizen numbers.");
				return;
			}
			
			SetStatus("Working...");

			if (MessageBox.Show(string.Format("Change {0} citizen{1}?", end - start + 1, end != start ? "s" : ""),
			                    "Confirm changing citizens", MessageBoxButtons.OKCancel,
			                    MessageBoxIcon.Question) != DialogResult.OK) {
				SetStatus("Ready.");
				return;
			}

			int expiration = ChangeExpirationTypeComboBox.Text == "Never" ? 0 : ToPosixTime(ChangeExpirationDateTimePicker.Value);
			// Current UTC time in the same seconds format as Expiration, used for the active-only
			// check.
			int now = ToPosixTime(DateTime.UtcNow);
			int nameAutonumberStart = 0;
			Int32.TryParse(ChangeNameAutonumberStartTextBox.Text, out nameAutonumberStart);
			List<AWCitizen> logins = new List<AWCitizen>();
			int succeeded = 0;
			int skipped = 0;
			int errors = 0; 

			for (int i = start; i <= end; i++) {
				try {
					AddLogMessage(string.Format("Changing citizen #{0} ... ", i));
					AWCitizen citizen = Interface.GetCitizen(i);
					if (ChangeActiveOnlyCheckBox.Checked) {
						// Inactive means disabled, or having a non-zero expiration already passed;
						// 0 is treated as never expiring.
						if (!citizen.Enabled || (citizen.Expiration != 0 && citizen.Expiration < now)) {
							AddLogMessage("\"" + citizen.Name + "\" skipped (inactive)." + Environment.NewLine);
							skipped++;
							continue;
						}
					}
					if (ChangeEnabledCheckBox.Checked) {
						citizen.Enabled = true;
					} else if (ChangeDisableCheckBox.Checked) {
						citizen.Enabled = false;
					}
					if (ChangeNameCheckBox.Checked) {
						// The autonumber counts from the range start: with range 100 to 102, name
						// "Bot" and start 1, the names become Bot1, Bot2, Bot3.
						citizen.Name = ChangeNameAutonumberCheckBox.Checked
							? string.Format("{0}{1}", ChangeNameTextBox.Text, i - start + nameAutonumberStart)
							: ChangeNameTextBox.Text;
					}
					if (ChangePasswordCheckBox.Checked) {
						switch (ChangePasswordTypeComboBox.Text) {
							case "Random Numeric":
								citizen.Password = GenerateRandomNumericPassword();
								break;
							case "Random Alphanumeric":
								citizen.Password = GenerateRandomAlphanumericPassword();
								break;
							default:
								citizen.Password = ChangePasswordTextBox.Text;
								break;
						}
					}
					if (ChangeEmailCheckBox.Checked) {
						citizen.Email = ChangeEmailTextBox.Text;
					}
					if (ChangeExpirationCheckBox.Checked) {
						citizen.Expiration = expiration;
					}
					if (ChangeCommentCheckBox.Checked) {
						if (ChangeCommentAppendCheckBox.Checked){
							// Appending adds the new text directly after the existing comment with
							// no separator.
							citizen.Comment += ChangeCommentTextBox.Text;
						} else {
							citizen.Comment = ChangeCommentTextBox.Text;
						}
					}
					// The whole fetched record is written back, so fields whose boxes are unticked
					// keep their fetched values.
					Interface.ChangeCitizen(citizen.Number, citizen);
					logins.Add(citizen);
					AddLogMessage("\"" + citizen.Name + "\" succes." + Environment.NewLine);
					succeeded++;
				} catch (Exception exception) {
					AddLogMessage("ERROR: " + exception.Message + Environment.NewLine);
					errors++;
				}
			}

			AddLogMessage(Environment.NewLine);
			SetStatus(string.Format("Done ({0} citizens changed, {1} skipped, {2} errors).", succeeded, skipped, errors));

			// The login file is offered only when passwords were changed.
			if (ChangePasswordCheckBox.Checked && LoginInfoFileDialog.ShowDialog() == DialogResult.OK) {
				try {
					StreamWriter writer = new StreamWriter(LoginInfoFileDialog.FileName);
					for (int i = 0; i < logins.Count; i++) {
						writer.WriteLine(logins[i].Name + "\t" + logins[i].Password);
					}
					writer.Close();
				} catch (Exception) {
					SetStatus(string.Format("Done ({0} citizens changed, {1} skipped, {2} errors). Error writing {3}.",
					                        succeeded, skipped, errors, LoginInfoFileDialog.FileName));
				}
			}
		}

		private void DeleteCitizens()
		{
			int start, end;
			
			if (!Int32.TryParse(DeleteStartNumberTextBox.Text, out start) 
			    || !Int32.TryParse(DeleteLastNumberTextBox.Text, out end) || start < 0 || end < 0 || start > end) {
				SetError("Invalid range of citizen numbers.");
				return;
			}
			
			SetStatus("Working...");

			if (MessageBox.Show(string.Format("Delete {0} citizen{1}?", end - start + 1, end != start ? "s" : ""),
			                    "Confirm deleting citizens", MessageBoxButtons.OKCancel,
			                    MessageBoxIcon.Question) != DialogResult.OK) {
				SetStatus("Ready.");
				return;
			}

			int succeeded = 0;
			int errors = 0; 

			for (int i = start; i <= end; i++) {
				try {
					AddLogMessage(string.Format("Deleting citizen #{0} ... ", i));
					// Each number is deleted separately; a failure is logged and counted and the
					// loop moves on to the next number.
					Interface.DeleteCitizen(i);
					AddLogMessage("succes." + Environment.NewLine);
					succeeded++;
				} catch (Exception exception) {
					AddLogMessage("ERROR: " + exception.Message + Environment.NewLine);
					errors++;
				}
			}

			AddLogMessage(Environment.NewLine);
			SetStatus(string.Format("Done ({0} citizens deleted, {1} errors).", succeeded, errors));
		}

		private int ToPosixTime(DateTime dateTime)
		{
			// Converts to UTC and returns whole seconds since 1970-01-01 UTC, rounded; for example
			// 1970-01-01 00:01:00 UTC gives 60.
			return (int)Math.Round((dateTime.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
		}

		private string GenerateRandomNumericPassword()
		{
			StringBuilder password = new StringBuilder();
			// Eight characters from nine digits (1 to 9), giving 9^8 = 43,046,721 possible
			// passwords.
			const string letters = "123456789";
			for (int i = 0; i < 8; i++) {
				password.Append(letters[NextRandomIndex(letters.Length)]);
			}
			return password.ToString();
		}

		private string GenerateRandomAlphanumericPassword()
		{
			StringBuilder password = new StringBuilder();
			// Eight characters from 62 letters and digits.
			const string letters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
			for (int i = 0; i < 8; i++) {
				password.Append(letters[NextRandomIndex(letters.Length)]);
			}
			return password.ToString();
		}

		private int NextRandomIndex(int length)
		{
			byte[] buffer = new byte[4];
			// Rejection sampling keeps the modulo uniform: limit is the largest multiple of length
			// not above uint.MaxValue. For length 9, uint.MaxValue 4294967295 leaves remainder 3,
			// so limit is 4294967292 and the four values from there up to the maximum are drawn
			// again. Length must be positive.
			uint limit = uint.MaxValue - (uint.MaxValue % (uint)length);
			uint value;
			do {
				_Random.GetBytes(buffer);
				value = BitConverter.ToUInt32(buffer, 0);
			} while (value >= limit);
			return (int)(value % (uint)length);
		}

		protected override void Dispose(bool disposing)
		{
			// Logout and Terminate run only when the API reports it was initialised, so a failed
			// start skips them; components are disposed in between, before Terminate.
			if (Interface.Initialised) {
				SetStatus("Logging out...");
				Interface.Logout();
			}
			SetStatus("Exiting...");
			if (disposing && (components != null)) {
				components.Dispose();
			}
			if (Interface.Initialised) {
				Interface.Terminate();
			}
			base.Dispose(disposing);
		}

	}
}
