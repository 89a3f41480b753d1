/*
 * Lays out the citizen builder window. Three tab buttons sit above three group boxes for adding,
 * changing and deleting citizens, and only the Add box starts visible. The Add and Change boxes
 * share one position. A read-only multiline log box and a status label sit below all three boxes.
 * Control events, a one-second timer tick and the form's Load and Shown events are wired to
 * handler methods of this class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using L3D.Controls;
using Button = L3D.Controls.Button;
using CheckBox = L3D.Controls.CheckBox;
using ComboBox = L3D.Controls.ComboBox;
using DateTimePicker = L3D.Controls.DateTimePicker;
using GroupBox = L3D.Controls.GroupBox;
using Label = L3D.Controls.Label;
using TextBox = L3D.Controls.TextBox;
using Timer = System.Windows.Forms.Timer;

namespace CitizenBuilder.Forms {
	partial class CitizenBuilderForm
	{
		/// <summary>
		/// Owns the tooltip and the timer, so they are disposed along with it.
		/// </summary>
		private IContainer components;
		private Label StatusLabel;
		private SaveFileDialog LoginInfoFileDialog;
		private ToolTip CitizenBuilderFormToolTip;
		private Button AddCitizensTabButton;
		private Button ChangeCitizensTabButton;
		private Button DeleteCitizensTabButton;
		private GroupBox AddCitizensGroupBox;
		private Label AddNameLabel;
		private TextBox AddNameTextBox;
		private Label AddPasswordLabel;
		private TextBox AddEmailTextBox;
		private TextBox AddNameAutonumberStartTextBox;
		private Label AddEmailLabel;
		private TextBox LogTextBox;
		private DateTimePicker AddExpirationDateTimePicker;
		private ComboBox AddPasswordTypeComboBox;
		private TextBox AddPasswordTextBox;
		/// <summary>
		/// Ticks every 1000 ms once started; it is not enabled here, so it fires only after other
		/// code starts it.
		/// </summary>
		private Timer WaitTimer;
		private Label AddAmountLabel;
		private TextBox AddAmountTextBox;
		private Label AddExpirationLabel;
		private CheckBox AddNameAutonumberCheckBox;
		private CheckBox AddEnabledCheckBox;
		private ComboBox AddExpirationTypeComboBox;
		private Button AddCitizensButton;
		private GroupBox ChangeCitizensGroupBox;
		private CheckBox ChangeNameCheckBox;
		/// <summary>
		/// Upper end of the number range that starts at ChangeStartNumberTextBox, shown as "Nrs #
		/// start to last".
		/// </summary>
		private TextBox ChangeLastNumberTextBox;
		private CheckBox ChangePasswordCheckBox;
		private CheckBox ChangeEmailCheckBox;
		private CheckBox ChangeExpirationCheckBox;
		private Button ChangeCitizensButton;
		private ComboBox ChangeExpirationTypeComboBox;
		private CheckBox ChangeEnabledCheckBox;
		private CheckBox ChangeNameAutonumberCheckBox;
		private Label ChangeStartNumberLabel;
		private TextBox ChangeStartNumberTextBox;
		private TextBox ChangePasswordTextBox;
		private ComboBox ChangePasswordTypeComboBox;
		private DateTimePicker ChangeExpirationDateTimePicker;
		private TextBox ChangeNameTextBox;
		private TextBox ChangeEmailTextBox;
		private TextBox ChangeNameAutonumberStartTextBox;
		private Label ChangeLastNumberLabel;
		private Label AddCommentLabel;
		private TextBox AddCommentTextBox;
		private CheckBox ChangeCommentCheckBox;
		private TextBox ChangeCommentTextBox;
		private CheckBox ChangeDisableCheckBox;
		private GroupBox DeleteCitizensGroupBox;
		private Label DeleteLastNumberLabel;
		private TextBox DeleteLastNumberTextBox;
		private Button DeleteCitizensButton;
		private Label DeleteStartNumberLabel;
		private TextBox DeleteStartNumberTextBox;
		private CheckBox ChangeActiveOnlyCheckBox;
		private CheckBox ChangeCommentAppendCheckBox;
		
		/// <summary>
		/// Creates every control first, then suspends layout on the three group boxes and the form
		/// while properties and children are set, and resumes it at the end. Most Change inputs
		/// start disabled beside checkboxes whose CheckedChanged events are wired to handlers.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			LoginInfoFileDialog = new SaveFileDialog();
			CitizenBuilderFormToolTip = new ToolTip(components);
			AddCitizensTabButton = new Button();
			ChangeCitizensTabButton = new Button();
			DeleteCitizensTabButton = new Button();
			LogTextBox = new TextBox();
			AddNameTextBox = new TextBox();
			AddEmailTextBox = new TextBox();
			AddNameAutonumberStartTextBox = new TextBox();
			AddPasswordTextBox = new TextBox();
			AddAmountTextBox = new TextBox();
			AddCitizensButton = new Button();
			StatusLabel = new Label();
			AddCitizensGroupBox = new GroupBox();
			AddCommentLabel = new Label();
			AddCommentTextBox = new TextBox();
			AddExpirationTypeComboBox = new ComboBox();
			AddEnabledCheckBox = new CheckBox();
			AddNameAutonumberCheckBox = new CheckBox();
			AddAmountLabel = new Label();
			AddExpirationLabel = new Label();
			AddPasswordTypeComboBox = new ComboBox();
			AddExpirationDateTimePicker = new DateTimePicker();
			AddNameLabel = new Label();
			AddPasswordLabel = new Label();
			AddEmailLabel = new Label();
			WaitTimer = new Timer(components);
			ChangeCitizensGroupBox = new GroupBox();
			ChangeActiveOnlyCheckBox = new CheckBox();
			ChangeDisableCheckBox = new CheckBox();
			ChangeCommentCheckBox = new CheckBox();
			ChangeCommentTextBox = new TextBox();
			ChangeLastNumberLabel = new Label();
			ChangeNameCheckBox = new CheckBox();
			ChangeLastNumberTextBox = new TextBox();
			ChangePasswordCheckBox = new CheckBox();
			ChangeEmailCheckBox = new CheckBox();
			ChangeExpirationCheckBox = new CheckBox();
			ChangeCitizensButton = new Button();
			ChangeExpirationTypeComboBox = new ComboBox();
			ChangeEnabledCheckBox = new CheckBox();
			ChangeNameAutonumberCheckBox = new CheckBox();
			ChangeStartNumberLabel = new Label();
			ChangeStartNumberTextBox = new TextBox();
			ChangePasswordTextBox = new TextBox();
			ChangePasswordTypeComboBox = new ComboBox();
			ChangeExpirationDateTimePicker = new DateTimePicker();
			ChangeNameTextBox = new TextBox();
			ChangeEmailTextBox = new TextBox();
			ChangeNameAutonumberStartTextBox = new TextBox();
			DeleteCitizensGroupBox = new GroupBox();
			DeleteLastNumberLabel = new Label();
			DeleteLastNumberTextBox = new TextBox();
			DeleteCitizensButton = new Button();
			DeleteStartNumberLabel = new Label();
			DeleteStartNumberTextBox = new TextBox();
			ChangeCommentAppendCheckBox = new CheckBox();
			AddCitizensGroupBox.SuspendLayout();
			ChangeCitizensGroupBox.SuspendLayout();
			DeleteCitizensGroupBox.SuspendLayout();
			SuspendLayout();
			// 
			// LoginInfoFileDialog
			// 
			LoginInfoFileDialog.FileName = "logins.txt";
			LoginInfoFileDialog.Filter = "Text Files (*.txt)|*.txt|All files (*.*)|*.*";
			// 
			// AddCitizensTabButton
			// 
			AddCitizensTabButton.FlatAppearance.BorderSize = 0;
			AddCitizensTabButton.Location = new Point(12, 12);
			AddCitizensTabButton.Name = "AddCitizensTabButton";
			AddCitizensTabButton.Size = new Size(131, 20);
			AddCitizensTabButton.TabIndex = 0;
			AddCitizensTabButton.Text = "Add Citizens";
			AddCitizensTabButton.UseVisualStyleBackColor = true;
			AddCitizensTabButton.Click += AddCitizensTabButtonClick;
			// 
			// ChangeCitizensTabButton
			// 
			ChangeCitizensTabButton.FlatAppearance.BorderSize = 0;
			ChangeCitizensTabButton.Location = new Point(149, 12);
			ChangeCitizensTabButton.Name = "ChangeCitizensTabButton";
			ChangeCitizensTabButton.Size = new Size(131, 20);
			ChangeCitizensTabButton.TabIndex = 1;
			ChangeCitizensTabButton.Text = "Change Citizens";
			ChangeCitizensTabButton.UseVisualStyleBackColor = true;
			ChangeCitizensTabButton.Click += ChangeCitizensTabButtonClick;
			// 
			// DeleteCitizensTabButton
			// 
			DeleteCitizensTabButton.FlatAppearance.BorderSize = 0;
			DeleteCitizensTabButton.Location = new Point(286, 12);
			DeleteCitizensTabButton.Name = "DeleteCitizensTabButton";
			DeleteCitizensTabButton.Size = new Size(131, 20);
			DeleteCitizensTabButton.TabIndex = 2;
			DeleteCitizensTabButton.Text = "Delete Citizens";
			DeleteCitizensTabButton.UseVisualStyleBackColor = true;
			DeleteCitizensTabButton.Click += DeleteCitizensTabButtonClick;
			// 
			// LogTextBox
			// 
			LogTextBox.Location = new Point(12, 264);
			LogTextBox.Multiline = true;
			LogTextBox.Name = "LogTextBox";
			LogTextBox.ReadOnly = true;
			LogTextBox.ScrollBars = ScrollBars.Vertical;
			LogTextBox.Size = new Size(414, 150);
			LogTextBox.TabIndex = 6;
			LogTextBox.Tag = "";
			// 
			// AddNameTextBox
			// 
			AddNameTextBox.Location = new Point(95, 45);
			AddNameTextBox.Name = "AddNameTextBox";
			AddNameTextBox.Size = new Size(153, 20);
			AddNameTextBox.TabIndex = 4;
			// 
			// AddEmailTextBox
			// 
			AddEmailTextBox.Location = new Point(95, 97);
			AddEmailTextBox.Name = "AddEmailTextBox";
			AddEmailTextBox.Size = new Size(153, 20);
			AddEmailTextBox.TabIndex = 11;
			AddEmailTextBox.Text = "citizens@mail.example";
			// 
			// AddNameAutonumberStartTextBox
			// 
			AddNameAutonumberStartTextBox.Location = new Point(388, 45);
			AddNameAutonumberStartTextBox.Name = "AddNameAutonumberStartTextBox";
			AddNameAutonumberStartTextBox.Size = new Size(20, 20);
			AddNameAutonumberStartTextBox.TabIndex = 6;
			AddNameAutonumberStartTextBox.Text = "1";
			AddNameAutonumberStartTextBox.TextAlign = HorizontalAlignment.Center;
			// 
			// AddPasswordTextBox
			// 
			AddPasswordTextBox.Location = new Point(95, 71);
			AddPasswordTextBox.Name = "AddPasswordTextBox";
			AddPasswordTextBox.Size = new Size(153, 20);
			AddPasswordTextBox.TabIndex = 8;
			// 
			// AddAmountTextBox
			// 
			AddAmountTextBox.Location = new Point(95, 19);
			AddAmountTextBox.Name = "AddAmountTextBox";
			AddAmountTextBox.Size = new Size(40, 20);
			AddAmountTextBox.TabIndex = 1;
			AddAmountTextBox.Text = "20";
			AddAmountTextBox.TextAlign = HorizontalAlignment.Center;
			// 
			// AddCitizensButton
			// 
			AddCitizensButton.FlatAppearance.BorderSize = 0;
			AddCitizensButton.Location = new Point(6, 194);
			AddCitizensButton.Name = "AddCitizensButton";
			AddCitizensButton.Size = new Size(402, 20);
			AddCitizensButton.TabIndex = 17;
			AddCitizensButton.Text = "Add Citizens";
			AddCitizensButton.UseVisualStyleBackColor = true;
			AddCitizensButton.Click += AddCitizensButtonClick;
			// 
			// StatusLabel
			// 
			StatusLabel.AutoSize = true;
			StatusLabel.Location = new Point(12, 417);
			StatusLabel.Name = "StatusLabel";
			StatusLabel.Size = new Size(132, 13);
			StatusLabel.TabIndex = 7;
			StatusLabel.Text = "Status: Not initialised.";
			// 
			// AddCitizensGroupBox
			// 
			AddCitizensGroupBox.Controls.Add(AddCommentLabel);
			AddCitizensGroupBox.Controls.Add(AddCommentTextBox);
			AddCitizensGroupBox.Controls.Add(AddCitizensButton);
			AddCitizensGroupBox.Controls.Add(AddExpirationTypeComboBox);
			AddCitizensGroupBox.Controls.Add(AddEnabledCheckBox);
			AddCitizensGroupBox.Controls.Add(AddNameAutonumberCheckBox);
			AddCitizensGroupBox.Controls.Add(AddAmountLabel);
			AddCitizensGroupBox.Controls.Add(AddAmountTextBox);
			AddCitizensGroupBox.Controls.Add(AddExpirationLabel);
			AddCitizensGroupBox.Controls.Add(AddPasswordTextBox);
			AddCitizensGroupBox.Controls.Add(AddPasswordTypeComboBox);
			AddCitizensGroupBox.Controls.Add(AddExpirationDateTimePicker);
			AddCitizensGroupBox.Controls.Add(AddNameLabel);
			AddCitizensGroupBox.Controls.Add(AddNameTextBox);
			AddCitizensGroupBox.Controls.Add(AddPasswordLabel);
			AddCitizensGroupBox.Controls.Add(AddEmailTextBox);
			AddCitizensGroupBox.Controls.Add(AddNameAutonumberStartTextBox);
			AddCitizensGroupBox.Controls.Add(AddEmailLabel);
			AddCitizensGroupBox.Location = new Point(12, 38);
			AddCitizensGroupBox.Name = "AddCitizensGroupBox";
			AddCitizensGroupBox.Size = new Size(414, 220);
			AddCitizensGroupBox.TabIndex = 3;
			AddCitizensGroupBox.TabStop = false;
			AddCitizensGroupBox.Text = "Add Citizens";
			// 
			// AddCommentLabel
			// 
			AddCommentLabel.AutoSize = true;
			AddCommentLabel.Location = new Point(6, 151);
			AddCommentLabel.Name = "AddCommentLabel";
			AddCommentLabel.Size = new Size(63, 13);
			AddCommentLabel.TabIndex = 15;
			AddCommentLabel.Text = "Comment";
			// 
			// AddCommentTextBox
			// 
			AddCommentTextBox.Location = new Point(95, 149);
			AddCommentTextBox.Multiline = true;
			AddCommentTextBox.Name = "AddCommentTextBox";
			AddCommentTextBox.Size = new Size(313, 40);
			AddCommentTextBox.TabIndex = 16;
			// 
			// AddExpirationTypeComboBox
			// 
			AddExpirationTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			AddExpirationTypeComboBox.FlatStyle = FlatStyle.Popup;
			AddExpirationTypeComboBox.Items.AddRange(new object[] {
			                                         	"Specify",
			                                         	"Never"
			                                         });
			AddExpirationTypeComboBox.Location = new Point(255, 122);
			AddExpirationTypeComboBox.Name = "AddExpirationTypeComboBox";
			AddExpirationTypeComboBox.Size = new Size(153, 21);
			AddExpirationTypeComboBox.TabIndex = 14;
			AddExpirationTypeComboBox.SelectedIndexChanged += AddExpirationTypeComboBoxChanged;
			// 
			// AddEnabledCheckBox
			// 
			AddEnabledCheckBox.AutoSize = true;
			AddEnabledCheckBox.Checked = true;
			AddEnabledCheckBox.CheckState = CheckState.Checked;
			AddEnabledCheckBox.Location = new Point(255, 20);
			AddEnabledCheckBox.Name = "AddEnabledCheckBox";
			AddEnabledCheckBox.Size = new Size(64, 17);
			AddEnabledCheckBox.TabIndex = 2;
			AddEnabledCheckBox.Text = "Enable";
			AddEnabledCheckBox.UseVisualStyleBackColor = true;
			// 
			// AddNameAutonumberCheckBox
			// 
			AddNameAutonumberCheckBox.AutoSize = true;
			AddNameAutonumberCheckBox.Checked = true;
			AddNameAutonumberCheckBox.CheckState = CheckState.Checked;
			AddNameAutonumberCheckBox.Location = new Point(255, 46);
			AddNameAutonumberCheckBox.Name = "AddNameAutonumberCheckBox";
			AddNameAutonumberCheckBox.Size = new Size(127, 17);
			AddNameAutonumberCheckBox.TabIndex = 5;
			AddNameAutonumberCheckBox.Text = "Autonumber from";
			AddNameAutonumberCheckBox.UseVisualStyleBackColor = true;
			AddNameAutonumberCheckBox.CheckedChanged += AddAutonumberCheckBoxChanged;
			// 
			// AddAmountLabel
			// 
			AddAmountLabel.AutoSize = true;
			AddAmountLabel.Location = new Point(6, 21);
			AddAmountLabel.Name = "AddAmountLabel";
			AddAmountLabel.Size = new Size(51, 13);
			AddAmountLabel.TabIndex = 0;
			AddAmountLabel.Text = "Amount";
			// 
			// AddExpirationLabel
			// 
			AddExpirationLabel.AutoSize = true;
			AddExpirationLabel.Location = new Point(6, 125);
			AddExpirationLabel.Name = "AddExpirationLabel";
			AddExpirationLabel.Size = new Size(64, 13);
			AddExpirationLabel.TabIndex = 12;
			AddExpirationLabel.Text = "Expiration";
			// 
			// AddPasswordTypeComboBox
			// 
			AddPasswordTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			AddPasswordTypeComboBox.FlatStyle = FlatStyle.Popup;
			AddPasswordTypeComboBox.Items.AddRange(new object[] {
			                                       	"Specify",
			                                       	"Random Numeric",
			                                       	"Random Alphanumeric"
			                                       });
			AddPasswordTypeComboBox.Location = new Point(255, 70);
			AddPasswordTypeComboBox.Name = "AddPasswordTypeComboBox";
			AddPasswordTypeComboBox.Size = new Size(153, 21);
			AddPasswordTypeComboBox.TabIndex = 9;
			AddPasswordTypeComboBox.SelectedIndexChanged += AddPasswordTypeComboBoxChanged;
			// 
			// AddExpirationDateTimePicker
			// 
			AddExpirationDateTimePicker.CalendarFont = new Font("Verdana", 8F);
			AddExpirationDateTimePicker.CalendarForeColor = Color.DarkRed;
			AddExpirationDateTimePicker.CalendarMonthBackground = Color.White;
			AddExpirationDateTimePicker.CalendarTitleBackColor = Color.FromArgb(170, 18, 43);
			AddExpirationDateTimePicker.CalendarTitleForeColor = Color.White;
			AddExpirationDateTimePicker.CalendarTrailingForeColor = Color.Gray;
			AddExpirationDateTimePicker.Cursor = Cursors.Default;
			AddExpirationDateTimePicker.Format = DateTimePickerFormat.Short;
			AddExpirationDateTimePicker.Location = new Point(95, 121);
			AddExpirationDateTimePicker.Name = "AddExpirationDateTimePicker";
			AddExpirationDateTimePicker.Size = new Size(153, 20);
			AddExpirationDateTimePicker.TabIndex = 13;
			// 
			// AddNameLabel
			// 
			AddNameLabel.AutoSize = true;
			AddNameLabel.Location = new Point(6, 47);
			AddNameLabel.Name = "AddNameLabel";
			AddNameLabel.Size = new Size(40, 13);
			AddNameLabel.TabIndex = 3;
			AddNameLabel.Text = "Name";
			// 
			// AddPasswordLabel
			// 
			AddPasswordLabel.AutoSize = true;
			AddPasswordLabel.Location = new Point(6, 73);
			AddPasswordLabel.Name = "AddPasswordLabel";
			AddPasswordLabel.Size = new Size(61, 13);
			AddPasswordLabel.TabIndex = 7;
			AddPasswordLabel.Text = "Password";
			// 
			// AddEmailLabel
			// 
			AddEmailLabel.AutoSize = true;
			AddEmailLabel.Location = new Point(6, 99);
			AddEmailLabel.Name = "AddEmailLabel";
			AddEmailLabel.Size = new Size(43, 13);
			AddEmailLabel.TabIndex = 10;
			AddEmailLabel.Text = "E-mail";
			// 
			// WaitTimer
			// 
			WaitTimer.Interval = 1000;
			WaitTimer.Tick += WaitTimerTick;
			// 
			// ChangeCitizensGroupBox
			// 
			ChangeCitizensGroupBox.Controls.Add(ChangeCommentAppendCheckBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeActiveOnlyCheckBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeDisableCheckBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeCommentCheckBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeCommentTextBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeLastNumberLabel);
			ChangeCitizensGroupBox.Controls.Add(ChangeNameCheckBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeLastNumberTextBox);
			ChangeCitizensGroupBox.Controls.Add(ChangePasswordCheckBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeEmailCheckBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeExpirationCheckBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeCitizensButton);
			ChangeCitizensGroupBox.Controls.Add(ChangeExpirationTypeComboBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeEnabledCheckBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeNameAutonumberCheckBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeStartNumberLabel);
			ChangeCitizensGroupBox.Controls.Add(ChangeStartNumberTextBox);
			ChangeCitizensGroupBox.Controls.Add(ChangePasswordTextBox);
			ChangeCitizensGroupBox.Controls.Add(ChangePasswordTypeComboBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeExpirationDateTimePicker);
			ChangeCitizensGroupBox.Controls.Add(ChangeNameTextBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeEmailTextBox);
			ChangeCitizensGroupBox.Controls.Add(ChangeNameAutonumberStartTextBox);
			ChangeCitizensGroupBox.Location = new Point(12, 38);
			ChangeCitizensGroupBox.Name = "ChangeCitizensGroupBox";
			ChangeCitizensGroupBox.Size = new Size(414, 220);
			ChangeCitizensGroupBox.TabIndex = 4;
			ChangeCitizensGroupBox.TabStop = false;
			ChangeCitizensGroupBox.Text = "Change Citizens";
			ChangeCitizensGroupBox.Visible = false;
			// 
			// ChangeActiveOnlyCheckBox
			// 
			ChangeActiveOnlyCheckBox.AutoSize = true;
			ChangeActiveOnlyCheckBox.Checked = true;
			ChangeActiveOnlyCheckBox.CheckState = CheckState.Checked;
			ChangeActiveOnlyCheckBox.Location = new Point(6, 20);
			ChangeActiveOnlyCheckBox.Name = "ChangeActiveOnlyCheckBox";
			ChangeActiveOnlyCheckBox.Size = new Size(91, 17);
			ChangeActiveOnlyCheckBox.TabIndex = 21;
			ChangeActiveOnlyCheckBox.Text = "Active Only";
			ChangeActiveOnlyCheckBox.UseVisualStyleBackColor = true;
			// 
			// ChangeDisableCheckBox
			// 
			ChangeDisableCheckBox.AutoSize = true;
			ChangeDisableCheckBox.Location = new Point(337, 20);
			ChangeDisableCheckBox.Name = "ChangeDisableCheckBox";
			ChangeDisableCheckBox.Size = new Size(68, 17);
			ChangeDisableCheckBox.TabIndex = 5;
			ChangeDisableCheckBox.Text = "Disable";
			ChangeDisableCheckBox.UseVisualStyleBackColor = true;
			ChangeDisableCheckBox.CheckedChanged += ChangeDisableCheckBoxChanged;
			// 
			// ChangeCommentCheckBox
			// 
			ChangeCommentCheckBox.AutoSize = true;
			ChangeCommentCheckBox.Location = new Point(6, 150);
			ChangeCommentCheckBox.Name = "ChangeCommentCheckBox";
			ChangeCommentCheckBox.Size = new Size(82, 17);
			ChangeCommentCheckBox.TabIndex = 18;
			ChangeCommentCheckBox.Text = "Comment";
			ChangeCommentCheckBox.UseVisualStyleBackColor = false;
			ChangeCommentCheckBox.CheckedChanged += ChangeCommentCheckBoxChanged;
			// 
			// ChangeCommentTextBox
			// 
			ChangeCommentTextBox.Enabled = false;
			ChangeCommentTextBox.Location = new Point(95, 149);
			ChangeCommentTextBox.Multiline = true;
			ChangeCommentTextBox.Name = "ChangeCommentTextBox";
			ChangeCommentTextBox.Size = new Size(313, 40);
			ChangeCommentTextBox.TabIndex = 19;
			// 
			// ChangeLastNumberLabel
			// 
			ChangeLastNumberLabel.AutoSize = true;
			ChangeLastNumberLabel.Location = new Point(184, 21);
			ChangeLastNumberLabel.Name = "ChangeLastNumberLabel";
			ChangeLastNumberLabel.Size = new Size(18, 13);
			ChangeLastNumberLabel.TabIndex = 2;
			ChangeLastNumberLabel.Text = "to";
			// 
			// ChangeNameCheckBox
			// 
			ChangeNameCheckBox.AutoSize = true;
			ChangeNameCheckBox.Location = new Point(6, 46);
			ChangeNameCheckBox.Name = "ChangeNameCheckBox";
			ChangeNameCheckBox.Size = new Size(59, 17);
			ChangeNameCheckBox.TabIndex = 6;
			ChangeNameCheckBox.Text = "Name";
			ChangeNameCheckBox.UseVisualStyleBackColor = true;
			ChangeNameCheckBox.CheckedChanged += ChangeNameCheckBoxChanged;
			// 
			// ChangeLastNumberTextBox
			// 
			ChangeLastNumberTextBox.Location = new Point(208, 19);
			ChangeLastNumberTextBox.Name = "ChangeLastNumberTextBox";
			ChangeLastNumberTextBox.Size = new Size(40, 20);
			ChangeLastNumberTextBox.TabIndex = 3;
			ChangeLastNumberTextBox.TextAlign = HorizontalAlignment.Center;
			// 
			// ChangePasswordCheckBox
			// 
			ChangePasswordCheckBox.AutoSize = true;
			ChangePasswordCheckBox.Location = new Point(6, 72);
			ChangePasswordCheckBox.Name = "ChangePasswordCheckBox";
			ChangePasswordCheckBox.Size = new Size(80, 17);
			ChangePasswordCheckBox.TabIndex = 10;
			ChangePasswordCheckBox.Text = "Password";
			ChangePasswordCheckBox.UseVisualStyleBackColor = true;
			ChangePasswordCheckBox.CheckedChanged += ChangePasswordCheckBoxChanged;
			// 
			// ChangeEmailCheckBox
			// 
			ChangeEmailCheckBox.AutoSize = true;
			ChangeEmailCheckBox.Location = new Point(6, 98);
			ChangeEmailCheckBox.Name = "ChangeEmailCheckBox";
			ChangeEmailCheckBox.Size = new Size(62, 17);
			ChangeEmailCheckBox.TabIndex = 13;
			ChangeEmailCheckBox.Text = "E-mail";
			ChangeEmailCheckBox.UseVisualStyleBackColor = true;
			ChangeEmailCheckBox.CheckedChanged += ChangeEmailCheckBoxChanged;
			// 
			// ChangeExpirationCheckBox
			// 
			ChangeExpirationCheckBox.AutoSize = true;
			ChangeExpirationCheckBox.Location = new Point(6, 124);
			ChangeExpirationCheckBox.Name = "ChangeExpirationCheckBox";
			ChangeExpirationCheckBox.Size = new Size(83, 17);
			ChangeExpirationCheckBox.TabIndex = 15;
			ChangeExpirationCheckBox.Text = "Expiration";
			ChangeExpirationCheckBox.UseVisualStyleBackColor = true;
			ChangeExpirationCheckBox.CheckedChanged += ChangeExpirationCheckBoxChanged;
			// 
			// ChangeCitizensButton
			// 
			ChangeCitizensButton.FlatAppearance.BorderSize = 0;
			ChangeCitizensButton.Location = new Point(6, 194);
			ChangeCitizensButton.Name = "ChangeCitizensButton";
			ChangeCitizensButton.Size = new Size(402, 20);
			ChangeCitizensButton.TabIndex = 20;
			ChangeCitizensButton.Text = "Change Citizens";
			ChangeCitizensButton.UseVisualStyleBackColor = true;
			ChangeCitizensButton.Click += ChangeCitizensButtonClick;
			// 
			// ChangeExpirationTypeComboBox
			// 
			ChangeExpirationTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			ChangeExpirationTypeComboBox.Enabled = false;
			ChangeExpirationTypeComboBox.FlatStyle = FlatStyle.Popup;
			ChangeExpirationTypeComboBox.Items.AddRange(new object[] {
			                                            	"Specify",
			                                            	"Never"
			                                            });
			ChangeExpirationTypeComboBox.Location = new Point(255, 122);
			ChangeExpirationTypeComboBox.Name = "ChangeExpirationTypeComboBox";
			ChangeExpirationTypeComboBox.Size = new Size(153, 21);
			ChangeExpirationTypeComboBox.TabIndex = 17;
			ChangeExpirationTypeComboBox.SelectedIndexChanged += ChangeExpirationTypeComboBoxChanged;
			// 
			// ChangeEnabledCheckBox
			// 
			ChangeEnabledCheckBox.AutoSize = true;
			ChangeEnabledCheckBox.Location = new Point(255, 20);
			ChangeEnabledCheckBox.Name = "ChangeEnabledCheckBox";
			ChangeEnabledCheckBox.Size = new Size(64, 17);
			ChangeEnabledCheckBox.TabIndex = 4;
			ChangeEnabledCheckBox.Text = "Enable";
			ChangeEnabledCheckBox.UseVisualStyleBackColor = true;
			ChangeEnabledCheckBox.CheckedChanged += ChangeEnabledCheckBoxChanged;
			// 
			// ChangeNameAutonumberCheckBox
			// 
			ChangeNameAutonumberCheckBox.AutoSize = true;
			ChangeNameAutonumberCheckBox.Checked = true;
			ChangeNameAutonumberCheckBox.CheckState = CheckState.Checked;
			ChangeNameAutonumberCheckBox.Enabled = false;
			ChangeNameAutonumberCheckBox.Location = new Point(255, 46);
			ChangeNameAutonumberCheckBox.Name = "ChangeNameAutonumberCheckBox";
			ChangeNameAutonumberCheckBox.Size = new Size(127, 17);
			ChangeNameAutonumberCheckBox.TabIndex = 8;
			ChangeNameAutonumberCheckBox.Text = "Autonumber from";
			ChangeNameAutonumberCheckBox.UseVisualStyleBackColor = true;
			ChangeNameAutonumberCheckBox.CheckedChanged += ChangeNameAutonumberCheckBoxChanged;
			// 
			// ChangeStartNumberLabel
			// 
			ChangeStartNumberLabel.AutoSize = true;
			ChangeStartNumberLabel.Location = new Point(93, 21);
			ChangeStartNumberLabel.Name = "ChangeStartNumberLabel";
			ChangeStartNumberLabel.Size = new Size(39, 13);
			ChangeStartNumberLabel.TabIndex = 0;
			ChangeStartNumberLabel.Text = "Nrs #";
			// 
			// ChangeStartNumberTextBox
			// 
			ChangeStartNumberTextBox.Location = new Point(137, 19);
			ChangeStartNumberTextBox.Name = "ChangeStartNumberTextBox";
			ChangeStartNumberTextBox.Size = new Size(40, 20);
			ChangeStartNumberTextBox.TabIndex = 1;
			ChangeStartNumberTextBox.TextAlign = HorizontalAlignment.Center;
			// 
			// ChangePasswordTextBox
			// 
			ChangePasswordTextBox.Enabled = false;
			ChangePasswordTextBox.Location = new Point(95, 71);
			ChangePasswordTextBox.Name = "ChangePasswordTextBox";
			ChangePasswordTextBox.Size = new Size(153, 20);
			ChangePasswordTextBox.TabIndex = 11;
			// 
			// ChangePasswordTypeComboBox
			// 
			ChangePasswordTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			ChangePasswordTypeComboBox.Enabled = false;
			ChangePasswordTypeComboBox.FlatStyle = FlatStyle.Popup;
			ChangePasswordTypeComboBox.Items.AddRange(new object[] {
			                                          	"Specify",
			                                          	"Random Numeric",
			                                          	"Random Alphanumeric"
			                                          });
			ChangePasswordTypeComboBox.Location = new Point(255, 70);
			ChangePasswordTypeComboBox.Name = "ChangePasswordTypeComboBox";
			ChangePasswordTypeComboBox.Size = new Size(153, 21);
			ChangePasswordTypeComboBox.TabIndex = 12;
			ChangePasswordTypeComboBox.SelectedIndexChanged += ChangePasswordTypeComboBoxChanged;
			// 
			// ChangeExpirationDateTimePicker
			// 
			ChangeExpirationDateTimePicker.CalendarFont = new Font("Verdana", 8F);
			ChangeExpirationDateTimePicker.CalendarForeColor = Color.DarkRed;
			ChangeExpirationDateTimePicker.CalendarMonthBackground = Color.White;
			ChangeExpirationDateTimePicker.CalendarTitleBackColor = Color.FromArgb(170, 18, 43);
			ChangeExpirationDateTimePicker.CalendarTitleForeColor = Color.White;
			ChangeExpirationDateTimePicker.CalendarTrailingForeColor = Color.Gray;
			ChangeExpirationDateTimePicker.Cursor = Cursors.Default;
			ChangeExpirationDateTimePicker.Enabled = false;
			ChangeExpirationDateTimePicker.Format = DateTimePickerFormat.Short;
			ChangeExpirationDateTimePicker.Location = new Point(95, 121);
			ChangeExpirationDateTimePicker.Name = "ChangeExpirationDateTimePicker";
			ChangeExpirationDateTimePicker.Size = new Size(153, 20);
			ChangeExpirationDateTimePicker.TabIndex = 16;
			// 
			// ChangeNameTextBox
			// 
			ChangeNameTextBox.Enabled = false;
			ChangeNameTextBox.Location = new Point(95, 45);
			ChangeNameTextBox.Name = "ChangeNameTextBox";
			ChangeNameTextBox.Size = new Size(153, 20);
			ChangeNameTextBox.TabIndex = 7;
			// 
			// ChangeEmailTextBox
			// 
			ChangeEmailTextBox.Enabled = false;
			ChangeEmailTextBox.Location = new Point(95, 97);
			ChangeEmailTextBox.Name = "ChangeEmailTextBox";
			ChangeEmailTextBox.Size = new Size(153, 20);
			ChangeEmailTextBox.TabIndex = 14;
			ChangeEmailTextBox.Text = "citizens@mail.example";
			// 
			// ChangeNameAutonumberStartTextBox
			// 
			ChangeNameAutonumberStartTextBox.Enabled = false;
			ChangeNameAutonumberStartTextBox.Location = new Point(388, 45);
			ChangeNameAutonumberStartTextBox.Name = "ChangeNameAutonumberStartTextBox";
			ChangeNameAutonumberStartTextBox.Size = new Size(20, 20);
			ChangeNameAutonumberStartTextBox.TabIndex = 9;
			ChangeNameAutonumberStartTextBox.Text = "1";
			ChangeNameAutonumberStartTextBox.TextAlign = HorizontalAlignment.Center;
			// 
			// DeleteCitizensGroupBox
			// 
			DeleteCitizensGroupBox.Controls.Add(DeleteLastNumberLabel);
			DeleteCitizensGroupBox.Controls.Add(DeleteLastNumberTextBox);
			DeleteCitizensGroupBox.Controls.Add(DeleteCitizensButton);
			DeleteCitizensGroupBox.Controls.Add(DeleteStartNumberLabel);
			DeleteCitizensGroupBox.Controls.Add(DeleteStartNumberTextBox);
			DeleteCitizensGroupBox.Location = new Point(12, 112);
			DeleteCitizensGroupBox.Name = "DeleteCitizensGroupBox";
			DeleteCitizensGroupBox.Size = new Size(414, 71);
			DeleteCitizensGroupBox.TabIndex = 5;
			DeleteCitizensGroupBox.TabStop = false;
			DeleteCitizensGroupBox.Text = "Delete Citizens";
			DeleteCitizensGroupBox.Visible = false;
			// 
			// DeleteLastNumberLabel
			// 
			DeleteLastNumberLabel.AutoSize = true;
			DeleteLastNumberLabel.Location = new Point(184, 21);
			DeleteLastNumberLabel.Name = "DeleteLastNumberLabel";
			DeleteLastNumberLabel.Size = new Size(18, 13);
			DeleteLastNumberLabel.TabIndex = 2;
			DeleteLastNumberLabel.Text = "to";
			// 
			// DeleteLastNumberTextBox
			// 
			DeleteLastNumberTextBox.Location = new Point(208, 19);
			DeleteLastNumberTextBox.Name = "DeleteLastNumberTextBox";
			DeleteLastNumberTextBox.Size = new Size(40, 20);
			DeleteLastNumberTextBox.TabIndex = 3;
			DeleteLastNumberTextBox.TextAlign = HorizontalAlignment.Center;
			// 
			// DeleteCitizensButton
			// 
			DeleteCitizensButton.FlatAppearance.BorderSize = 0;
			DeleteCitizensButton.Location = new Point(6, 45);
			DeleteCitizensButton.Name = "DeleteCitizensButton";
			DeleteCitizensButton.Size = new Size(402, 20);
			DeleteCitizensButton.TabIndex = 4;
			DeleteCitizensButton.Text = "Delete Citizens";
			DeleteCitizensButton.UseVisualStyleBackColor = true;
			DeleteCitizensButton.Click += DeleteCitizensButtonClick;
			// 
			// DeleteStartNumberLabel
			// 
			DeleteStartNumberLabel.AutoSize = true;
			DeleteStartNumberLabel.Location = new Point(92, 21);
			DeleteStartNumberLabel.Name = "DeleteStartNumberLabel";
			DeleteStartNumberLabel.Size = new Size(39, 13);
			DeleteStartNumberLabel.TabIndex = 0;
			DeleteStartNumberLabel.Text = "Nrs #";
			// 
			// DeleteStartNumberTextBox
			// 
			DeleteStartNumberTextBox.Location = new Point(137, 19);
			DeleteStartNumberTextBox.Name = "DeleteStartNumberTextBox";
			DeleteStartNumberTextBox.Size = new Size(40, 20);
			DeleteStartNumberTextBox.TabIndex = 1;
			DeleteStartNumberTextBox.TextAlign = HorizontalAlignment.Center;
			// 
			// ChangeCommentAppendCheckBox
			// 
			ChangeCommentAppendCheckBox.AutoSize = true;
			ChangeCommentAppendCheckBox.Enabled = false;
			ChangeCommentAppendCheckBox.Location = new Point(20, 171);
			ChangeCommentAppendCheckBox.Name = "ChangeCommentAppendCheckBox";
			ChangeCommentAppendCheckBox.Size = new Size(69, 17);
			ChangeCommentAppendCheckBox.TabIndex = 22;
			ChangeCommentAppendCheckBox.Text = "Append";
			ChangeCommentAppendCheckBox.UseVisualStyleBackColor = false;
			// 
			// CitizenBuilderForm
			// 
			ClientSize = new Size(438, 439);
			Controls.Add(DeleteCitizensGroupBox);
			Controls.Add(ChangeCitizensGroupBox);
			Controls.Add(LogTextBox);
			Controls.Add(AddCitizensGroupBox);
			Controls.Add(DeleteCitizensTabButton);
			Controls.Add(ChangeCitizensTabButton);
			Controls.Add(AddCitizensTabButton);
			Controls.Add(StatusLabel);
			FormBorderStyle = FormBorderStyle.Fixed3D;
			MaximizeBox = false;
			Name = "CitizenBuilderForm";
			SizeGripStyle = SizeGripStyle.Hide;
			Text = "CitizenBuilder";
			Load += CitizenBuilderFormLoad;
			Shown += CitizenBuilderFormShown;
			AddCitizensGroupBox.ResumeLayout(false);
			AddCitizensGroupBox.PerformLayout();
			ChangeCitizensGroupBox.ResumeLayout(false);
			ChangeCitizensGroupBox.PerformLayout();
			DeleteCitizensGroupBox.ResumeLayout(false);
			DeleteCitizensGroupBox.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
        
	}
}
