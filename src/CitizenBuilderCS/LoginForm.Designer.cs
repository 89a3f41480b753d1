using System;
using System.Drawing;
using System.Windows.Forms;
using L3D.Controls;
using Button = L3D.Controls.Button;
using Label = L3D.Controls.Label;
using TextBox = L3D.Controls.TextBox;

namespace CitizenBuilder.Forms {
	partial class LoginForm
	{
		private Label HostLabel;
		private TextBox HostTextBox;
		private Label PortLabel;
		private TextBox PortTextBox;
		private Label PasswordLabel;
		private TextBox PasswordTextBox;
		private Button LoginButton;
		private Button ExitButton;
		
		private void InitializeComponent()
		{
			HostLabel = new Label();
			HostTextBox = new TextBox();
			PortLabel = new Label();
			PortTextBox = new TextBox();
			PasswordLabel = new Label();
			PasswordTextBox = new TextBox();
			LoginButton = new Button();
			ExitButton = new Button();
			SuspendLayout();
			// 
			// HostLabel
			// 
			HostLabel.AutoSize = true;
			HostLabel.Location = new Point(12, 15);
			HostLabel.Name = "HostLabel";
			HostLabel.Size = new Size(33, 13);
			HostLabel.TabIndex = 0;
			HostLabel.Text = "Host";
			// 
			// HostTextBox
			// 
			HostTextBox.Location = new Point(95, 12);
			HostTextBox.Name = "HostTextBox";
			HostTextBox.Size = new Size(153, 20);
			HostTextBox.TabIndex = 1;
			HostTextBox.Text = "localhost";
			// 
			// PortLabel
			// 
			PortLabel.AutoSize = true;
			PortLabel.Location = new Point(12, 41);
			PortLabel.Name = "PortLabel";
			PortLabel.Size = new Size(30, 13);
			PortLabel.TabIndex = 2;
			PortLabel.Text = "Port";
			// 
			// PortTextBox
			// 
			PortTextBox.Location = new Point(95, 38);
			PortTextBox.Name = "PortTextBox";
			PortTextBox.Size = new Size(60, 20);
			PortTextBox.TabIndex = 3;
			PortTextBox.Text = "6670";
			PortTextBox.TextAlign = HorizontalAlignment.Center;
			// 
			// PasswordLabel
			// 
			PasswordLabel.AutoSize = true;
			PasswordLabel.Location = new Point(12, 67);
			PasswordLabel.Name = "PasswordLabel";
			PasswordLabel.Size = new Size(61, 13);
			PasswordLabel.TabIndex = 4;
			PasswordLabel.Text = "Password";
			// 
			// PasswordTextBox
			// 
			PasswordTextBox.Location = new Point(95, 64);
			PasswordTextBox.Name = "PasswordTextBox";
			PasswordTextBox.Size = new Size(153, 20);
			PasswordTextBox.TabIndex = 5;
			PasswordTextBox.UseSystemPasswordChar = true;
			// 
			// LoginButton
			// 
			LoginButton.FlatAppearance.BorderSize = 0;
			LoginButton.Location = new Point(12, 94);
			LoginButton.Name = "LoginButton";
			LoginButton.Size = new Size(115, 20);
			LoginButton.TabIndex = 6;
			LoginButton.Text = "Login";
			LoginButton.UseVisualStyleBackColor = true;
			LoginButton.Click += LoginButtonClick;
			// 
			// ExitButton
			// 
			ExitButton.DialogResult = DialogResult.Cancel;
			ExitButton.FlatAppearance.BorderSize = 0;
			ExitButton.Location = new Point(133, 94);
			ExitButton.Name = "ExitButton";
			ExitButton.Size = new Size(115, 20);
			ExitButton.TabIndex = 7;
			ExitButton.Text = "Exit";
			ExitButton.UseVisualStyleBackColor = true;
			// 
			// LoginForm
			// 
			AcceptButton = LoginButton;
			CancelButton = ExitButton;
			ClientSize = new Size(260, 126);
			Controls.Add(HostLabel);
			Controls.Add(HostTextBox);
			Controls.Add(PortLabel);
			Controls.Add(PortTextBox);
			Controls.Add(PasswordLabel);
			Controls.Add(PasswordTextBox);
			Controls.Add(LoginButton);
			Controls.Add(ExitButton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "LoginForm";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "CitizenBuilder Login";
			ResumeLayout(false);
			PerformLayout();
		}
        
	}
}
