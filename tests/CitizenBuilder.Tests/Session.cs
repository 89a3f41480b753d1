using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using CitizenBuilder.Forms;

namespace CitizenBuilder.Tests {
	/* Runs CitizenBuilder as Program.Main starts it, on the stand-in universe, and plays the user: timers that
	 * tick inside every dialog's loop fill the login dialog, then act on the main window once it has logged
	 * in (or failed to) and close it. Confirmations get Confirmation, a Save As dialog its Save button. */
	internal sealed class Session
	{
		/// <summary>
		/// Set as AW_ADMIN_PASSWORD in Run; logging in with any other password fails.
		/// </summary>
		public const string AdminPassword = "admin-secret";
		private readonly Action<Session> _Login;
		private readonly Action<Session> _User;
		/// <summary>
		/// A fresh folder per session, so Logins never reads a file another test saved.
		/// </summary>
		private readonly string _Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private Exception _Failure;
		private int _Ticks;

		/* The form that the step at hand acts on. */
		public Form Form;
		public DialogResult Confirmation = DialogResult.OK;
		public int Questions;

		private Session(Action<Session> login, Action<Session> user)
		{
			_Login = login;
			_User = user;
		}

		public string Log
		{
			get { return Find("LogTextBox").Text; }
		}

		public string Status
		{
			get { return Find("StatusLabel").Text; }
		}

		public static void Run(string password, Action<Session> user)
		{
			Run(session => {
				session.Set("PasswordTextBox", password);
				session.Click("LoginButton");
			}, user);
		}

		public static void Run(Action<Session> login, Action<Session> user)
		{
			Session session = new Session(login, user);
			Environment.SetEnvironmentVariable("AW_ADMIN_PASSWORD", AdminPassword);
			Directory.CreateDirectory(session._Folder);
			using (Timer stepper = new Timer(), answerer = new Timer()) {
				stepper.Tick += session.Step;
				answerer.Tick += session.Answer;
				// 50 ms per tick: 600 answerer ticks make the 30 second limit.
				stepper.Interval = answerer.Interval = 50;
				stepper.Start();
				answerer.Start();
				try {
					// Blocks until Main returns; its exception comes wrapped and is rethrown with
					// its own stack trace.
					typeof(CitizenBuilderForm).Assembly.EntryPoint.Invoke(null, null);
				} catch (System.Reflection.TargetInvocationException exception) {
					ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
				}
			}
			// Failures caught in the timer handlers are raised here, after the program has ended.
			if (session._Failure != null) {
				ExceptionDispatchInfo.Capture(session._Failure).Throw();
			}
		}

		public Control Find(string name)
		{
			// Searches nested controls; throws if no control has that name.
			return Form.Controls.Find(name, true)[0];
		}

		public void Set(string name, object value)
		{
			Control control = Find(name);
			// A check box needs a bool and a combo box an item equal to value; anything else must
			// be a string or the cast throws.
			if (control is System.Windows.Forms.CheckBox) {
				((System.Windows.Forms.CheckBox)control).Checked = (bool)value;
			} else if (control is System.Windows.Forms.ComboBox) {
				((System.Windows.Forms.ComboBox)control).SelectedItem = value;
			} else {
				control.Text = (string)value;
			}
		}

		public void Click(string name)
		{
			((System.Windows.Forms.Button)Find(name)).PerformClick();
		}

		/* The lines of the logins file that the form saved last. */
		public string[] Logins()
		{
			return File.ReadAllLines(Path.Combine(_Folder, "logins.txt"));
		}

		/* Mono's timer does not tick while its own Tick runs: the dialogs that a step opens are answered by another. */
		private void Answer(object sender, EventArgs e)
		{
			if (++_Ticks > 600) {
				Fail(new TimeoutException("The program did not finish within 30 seconds."));
			}
			// Copied to a list because answering closes forms while OpenForms is walked; forms
			// with a DialogResult are already answered.
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Visible && form.DialogResult == DialogResult.None).ToList()) {
				if (form.GetType().Name == "MessageBoxForm") {
					// Counts every message box, errors included.
					Questions++;
					form.DialogResult = Confirmation;
				} else if (form.Text == "Save As") {
					/* It opens in the folder that it saved in last: the file goes to this session's own. */
					AllControls(form).First(control => control.Text == "logins.txt").Text = Path.Combine(_Folder, "logins.txt");
					AllControls(form).OfType<System.Windows.Forms.Button>().First(button => button.Text == "Save").PerformClick();
				}
			}
		}

		private void Step(object sender, EventArgs e)
		{
			List<Form> forms = Application.OpenForms.Cast<Form>().Where(form => form.Visible).ToList();
			try {
				// The login dialog comes first; the main window is used only once its status ends
				// in "universe admin.", which both the success and the failure text do.
				Form = forms.OfType<LoginForm>().FirstOrDefault();
				if (Form != null) {
					_Login(this);
					return;
				}
				Form = forms.OfType<CitizenBuilderForm>().FirstOrDefault();
				if (Form != null && Status.EndsWith("universe admin.")) {
					_User(this);
					// Closing the main window lets Main return.
					Form.Close();
				}
			} catch (Exception exception) {
				Fail(exception);
			}
		}

		private void Fail(Exception exception)
		{
			// Only the first failure is kept.
			_Failure = _Failure ?? exception;
			// Newest first, so dialogs close before the windows that own them.
			foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList()) {
				form.Close();
			}
		}

		private static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control control in parent.Controls) {
				yield return control;
				foreach (Control child in AllControls(control)) {
					yield return child;
				}
			}
		}
	}
}
