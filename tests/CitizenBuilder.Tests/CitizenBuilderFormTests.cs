/*
 * Exercises the whole program end to end. Each test hands Session a lambda that runs on the main
 * window once login has finished; Session then closes the window, and Run returns after the
 * program exits. Results are checked in two places: in the form's Status label and Log text, and
 * straight in the universe through Interface, which works inside the lambda because the program's
 * login is still active then. Session answers confirmation dialogs and counts them in Questions,
 * so tests can show that validation ran before any question. Each test uses its own citizen names,
 * so additions don't collide with RC_NAME_ALREADY_USED.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace CitizenBuilder.Tests {
	public sealed class CitizenBuilderFormTests
	{
		/* Adds a citizen through Interface alone: enabled, never expiring, with no comment. */
		private static int AddCitizen(string name)
		{
			// This password and email differ from the values the tests type into the form, so the
			// change test can see its new ones applied.
			return Interface.AddCitizen(name, "secret1", "old@mail.example");
		}

		/* Runs the Change or Delete Citizens tab over the citizen numbers from start to last. */
		private static void OverRange(Session session, string job, object start, object last)
		{
			// job is "Change" or "Delete", forming names like ChangeStartNumberTextBox; start and
			// last are objects, so both numbers and bad text like "x" can be entered.
			session.Click(job + "CitizensTabButton");
			session.Set(job + "StartNumberTextBox", start.ToString());
			session.Set(job + "LastNumberTextBox", last.ToString());
			session.Click(job + "CitizensButton");
		}

		[Fact]
		public void LogsInAsUniverseAdminAndLogsOutOnClose()
		{
			Session.Run(Session.AdminPassword, session => {
				Assert.Equal("Status: Logged in as universe admin.", session.Status);
				Assert.True(session.Find("AddCitizensTabButton").Enabled);
				// Reading citizen 1 through Interface shows that SDK calls work while the program
				// is logged in.
				Assert.Equal(1, Interface.GetCitizen(1).Number);
			});
			// False after Run means the program called Terminate on its way out.
			Assert.False(Interface.Initialised);
		}

		[Fact]
		public void WrongPasswordIsRefusedAndDisablesTheTabs()
		{
			Session.Run("wrong", session => {
				Assert.Equal("Status: Unable to login as universe admin.", session.Status);
				// The reason name comes from Check's message, which the form logs.
				Assert.Contains("RC_INVALID_PASSWORD", session.Log);
				Assert.False(session.Find("AddCitizensTabButton").Enabled);
				Assert.False(session.Find("ChangeCitizensTabButton").Enabled);
				Assert.False(session.Find("DeleteCitizensTabButton").Enabled);
			});
			Assert.False(Interface.Initialised);
		}

		[Fact]
		public void PortThatIsNoNumberKeepsTheLoginDialogOpenAndExitCloses()
		{
			Session.Run(session => {
				// A port that is not a number raises one message box, which Session answers and
				// counts, and the login dialog stays open.
				session.Set("PortTextBox", "66x");
				session.Click("LoginButton");
				Assert.Equal(1, session.Questions);
				Assert.True(session.Form.Visible);
				session.Click("ExitButton");
			}, session => Assert.Fail("The main window stayed open after Exit."));
			Assert.False(Interface.Initialised);
		}

		[Fact]
		public void AddsCitizensAndSavesTheirLogins()
		{
			Session.Run(Session.AdminPassword, session => {
				session.Click("AddCitizensTabButton");
				session.Set("AddAmountTextBox", "2");
				session.Set("AddNameTextBox", "Adder");
				session.Set("AddPasswordTypeComboBox", "Random Alphanumeric");
				session.Set("AddEnabledCheckBox", false);
				session.Set("AddExpirationTypeComboBox", "Never");
				session.Set("AddCommentTextBox", "added");
				// With autonumbering on by default, amount 2 and the name Adder give Adder1 and
				// Adder2.
				session.Click("AddCitizensButton");

				Assert.Equal("Status: Done (2 citizens added, 0 errors).", session.Status);
				// Each "#N succes" in the log gives an added citizen's number, in the order the
				// citizens were added.
				MatchCollection added = Regex.Matches(session.Log, "#([0-9]+) succes");
				string[] logins = session.Logins();
				Assert.Equal(2, added.Count);
				Assert.Equal(2, logins.Length);
				for (int i = 0; i < 2; i++) {
					AWCitizen citizen = Interface.GetCitizen(Int32.Parse(added[i].Groups[1].Value));
					Assert.Equal("Adder" + (i + 1), citizen.Name);
					// Each line of the saved logins file is the name, a tab, then the password, in
					// the same order.
					Assert.Equal(citizen.Name + "\t" + citizen.Password, logins[i]);
					Assert.Contains(string.Format("\"{0}\" with password \"{1}\"", citizen.Name, citizen.Password), session.Log);
					// The email was never set in this test, so this is the form's default.
					Assert.Equal("citizens@mail.example", citizen.Email);
					Assert.False(citizen.Enabled);
					Assert.Equal(0, citizen.Expiration);
					Assert.Equal("added", citizen.Comment);
				}
				// Interface.AddCitizen uses its own defaults, not the form's: enabled, never
				// expiring, no comment.
				AWCitizen next = Interface.GetCitizen(AddCitizen("Adder3"));
				Assert.True(next.Enabled);
				Assert.Equal(0, next.Expiration);
				Assert.Equal("", next.Comment);
			});
		}

		[Fact]
		public void ChangesARangeThenSkipsTheDisabledCitizens()
		{
			Session.Run(Session.AdminPassword, session => {
				int first = AddCitizen("Changer1");
				int last = AddCitizen("Changer2");
				// The options are set first; OverRange then opens the Change tab and runs it over
				// first to last.
				session.Set("ChangeDisableCheckBox", true);
				session.Set("ChangePasswordCheckBox", true);
				session.Set("ChangePasswordTypeComboBox", "Specify");
				session.Set("ChangePasswordTextBox", "newpass");
				session.Set("ChangeEmailCheckBox", true);
				session.Set("ChangeEmailTextBox", "new@mail.example");
				session.Set("ChangeCommentCheckBox", true);
				session.Set("ChangeCommentAppendCheckBox", true);
				session.Set("ChangeCommentTextBox", " (changed)");
				OverRange(session, "Change", first, last);

				Assert.Equal("Status: Done (2 citizens changed, 0 skipped, 0 errors).", session.Status);
				Assert.Equal(new[] { "Changer1\tnewpass", "Changer2\tnewpass" }, session.Logins());
				AWCitizen citizen = Interface.GetCitizen(last);
				Assert.False(citizen.Enabled);
				Assert.Equal("newpass", citizen.Password);
				Assert.Equal("new@mail.example", citizen.Email);
				// Appending to an empty comment leaves only the appended text.
				Assert.Equal(" (changed)", citizen.Comment);

				session.Set("ChangePasswordCheckBox", false);
				// On this second pass over the same range, both citizens are now disabled, so both
				// are skipped and the comment is not appended again.
				session.Click("ChangeCitizensButton");
				Assert.Equal("Status: Done (0 citizens changed, 2 skipped, 0 errors).", session.Status);
				Assert.Contains("\"Changer2\" skipped (inactive).", session.Log);
				Assert.Equal(" (changed)", Interface.GetCitizen(last).Comment);
			});
		}

		[Fact]
		public void DeletesARange()
		{
			Session.Run(Session.AdminPassword, session => {
				int first = AddCitizen("Deleter1");
				int last = AddCitizen("Deleter2");
				OverRange(session, "Delete", first, last);

				Assert.Equal("Status: Done (2 citizens deleted, 0 errors).", session.Status);
				// Deleted numbers now fail the lookup, and Check's message carries the reason
				// name.
				Assert.Contains("RC_NO_SUCH_CITIZEN", Assert.Throws<Exception>(() => Interface.GetCitizen(first)).Message);
				Assert.Contains("RC_NO_SUCH_CITIZEN", Assert.Throws<Exception>(() => Interface.GetCitizen(last)).Message);
			});
		}

		[Fact]
		public void InvalidAmountOrRangeIsRefusedBeforeAnythingIsDone()
		{
			Session.Run(Session.AdminPassword, session => {
				session.Click("AddCitizensTabButton");
				// Amount 0, a start above its last (5 to 4) and a non-numeric start are each
				// refused in the status line.
				session.Set("AddAmountTextBox", "0");
				session.Click("AddCitizensButton");
				Assert.Equal("ERROR: Invalid number of citizens.", session.Status);

				OverRange(session, "Change", "5", "4");
				Assert.Equal("ERROR: Invalid range of citizen numbers.", session.Status);

				OverRange(session, "Delete", "x", "4");
				Assert.Equal("ERROR: Invalid range of citizen numbers.", session.Status);

				// No questions and an empty log show that these checks run before any confirmation
				// or SDK call.
				Assert.Equal(0, session.Questions);
				Assert.Equal("", session.Log);
			});
		}

		[Fact]
		public void CancelOnTheConfirmationLeavesTheUniverseAsItWas()
		{
			Session.Run(Session.AdminPassword, session => {
				int number = AddCitizen("Keeper");
				// From here on, every confirmation is answered with Cancel.
				session.Confirmation = DialogResult.Cancel;
				session.Click("AddCitizensTabButton");
				session.Click("AddCitizensButton");
				Assert.Equal("Status: Ready.", session.Status);

				OverRange(session, "Change", number, number);
				Assert.Equal("Status: Ready.", session.Status);

				OverRange(session, "Delete", number, number);
				Assert.Equal("Status: Ready.", session.Status);

				// One question per job, three in all, and nothing logged.
				Assert.Equal(3, session.Questions);
				Assert.Equal("", session.Log);
				Assert.Equal("Keeper", Interface.GetCitizen(number).Name);
			});
		}

		[Fact]
		public void RefusalsOfTheUniverseAreLoggedAndCounted()
		{
			Session.Run(Session.AdminPassword, session => {
				session.Click("AddCitizensTabButton");
				session.Set("AddAmountTextBox", "2");
				session.Set("AddNameTextBox", "Twin");
				// With autonumbering off, both citizens get the name Twin, so the second add is
				// refused with code 107 and counted as an error.
				session.Set("AddNameAutonumberCheckBox", false);
				session.Click("AddCitizensButton");
				Assert.Equal("Status: Done (1 citizens added, 1 errors).", session.Status);
				Assert.Contains("ERROR: Reason 107 (RC_NAME_ALREADY_USED).", session.Log);

				// Number 9999 fails the lookup with RC_NO_SUCH_CITIZEN, which counts as an error,
				// not as a skip.
				OverRange(session, "Change", "9999", "9999");
				Assert.Equal("Status: Done (0 citizens changed, 0 skipped, 1 errors).", session.Status);

				OverRange(session, "Delete", "9999", "9999");
				Assert.Equal("Status: Done (0 citizens deleted, 1 errors).", session.Status);
				// One RC_NO_SUCH_CITIZEN line comes from the change and one from the delete.
				Assert.Equal(2, Regex.Matches(session.Log, "ERROR: Reason 3 \\(RC_NO_SUCH_CITIZEN\\)").Count);
			});
		}
	}
}
