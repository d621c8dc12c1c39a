using System;
using System.Windows.Forms;
using ManagedTWinData;
using System.IO;
using ManagedTWinDAL;

namespace MCommonUI
{
	public class Login : System.Windows.Forms.Form
	{
		public const Int32 AccessAdmin = 0;
		public const Int32 AccessStdUser = 1;
		public const Int32 AccessReadOnly = 2;

		private System.ComponentModel.IContainer components;

		private TextBox textBoxUsername;
		private TextBox textBoxPassword;
		private Label labelUsername;
		private Label labelPassword;
		private Button buttonLogin;
		private Button buttonExit;

		MUserBO m_userbo;
		MUserBE m_userbe;
		Int32 m_RequiredAccessLevel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (m_userbo != null)
			{
				m_userbo.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.textBoxUsername = new System.Windows.Forms.TextBox();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelUsername = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.buttonLogin = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxUsername
			// 
			this.textBoxUsername.Location = new System.Drawing.Point(22, 28);
			this.textBoxUsername.Name = "textBoxUsername";
			this.textBoxUsername.Size = new System.Drawing.Size(126, 20);
			this.textBoxUsername.TabIndex = 0;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(22, 70);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size(126, 20);
			this.textBoxPassword.TabIndex = 1;
			this.textBoxPassword.UseSystemPasswordChar = true;
			// 
			// labelUsername
			// 
			this.labelUsername.AutoSize = true;
			this.labelUsername.Location = new System.Drawing.Point(22, 13);
			this.labelUsername.Name = "labelUsername";
			this.labelUsername.Size = new System.Drawing.Size(58, 13);
			this.labelUsername.TabIndex = 2;
			this.labelUsername.Text = "Username:";
			// 
			// labelPassword
			// 
			this.labelPassword.AutoSize = true;
			this.labelPassword.Location = new System.Drawing.Point(22, 54);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(56, 13);
			this.labelPassword.TabIndex = 3;
			this.labelPassword.Text = "Password:";
			// 
			// buttonLogin
			// 
			this.buttonLogin.Location = new System.Drawing.Point(178, 24);
			this.buttonLogin.Name = "buttonLogin";
			this.buttonLogin.Size = new System.Drawing.Size(75, 23);
			this.buttonLogin.TabIndex = 4;
			this.buttonLogin.Text = "&Login";
			this.buttonLogin.UseVisualStyleBackColor = true;
			this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonExit.Location = new System.Drawing.Point(178, 70);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 5;
			this.buttonExit.Text = "E&xit";
			this.buttonExit.UseVisualStyleBackColor = true;
			// 
			// Login
			// 
			this.AcceptButton = this.buttonLogin;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonExit;
			this.ClientSize = new System.Drawing.Size(276, 105);
			this.ControlBox = false;
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.buttonLogin);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.labelUsername);
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.textBoxUsername);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Login";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Login";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// Constructor. Initializes the form.
		/// </summary>
		public Login()
		{
			m_RequiredAccessLevel = AccessAdmin;
			m_userbo = new MUserBO();
			m_userbe = new MUserBE();

			InitializeComponent();

			LoadLanguage();
		}

		/// <summary>
		/// Attempts to login with the credentials stored in a file.
		/// </summary>
		/// <param name="credFileName">The name of the file containing the credentials</param>
		/// <returns>true for success, false for failure</returns>
		public bool AutoLogin(string credFileName)
		{
			bool result = false;

			// hourglass cursor
			Cursor.Current = Cursors.WaitCursor;

			// The credentials file is kept in the application data folder of the company
			string credFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			credFilePath = credFilePath + @"\" + Application.CompanyName + @"\" + credFileName;

			if (File.Exists(credFilePath))
			{
				string userName = "";
				string encryptedPassword = "";

				// Attempt to extract the credentials from the file
				using (StreamReader credFile = new StreamReader(credFilePath))
				{
					userName = credFile.ReadLine();
					encryptedPassword = credFile.ReadLine();
				}

				if (userName == null || encryptedPassword == null)
				{
					return result;
				}

				m_userbe.UserName = userName;
				m_userbe.EncryptedPassword = encryptedPassword;

				// Check if the user account exists and get the permission level
				if (m_userbo.GetUserByLogin(m_userbe))
				{
					// Check if the user has permission to access the application
					if (m_userbe.AccessBE.AccessLevel <= m_RequiredAccessLevel)
					{
						// Indicate to the calling program that the login attempt was successful
						result = true;
					}
					else
					{
						MessageBox.Show(MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_LOGININSUFPRIVILEGES, (int)tag_TWinIDs.kSZIDG_ERROR));
					}
				}
				else
				{
					// If the credentials are wrong, they need to be deleted.
					// This forces the secure login screen to appear next time.
					DeleteCredentials(credFileName);

					MessageBox.Show(MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_LOGININVALID, (int)tag_TWinIDs.kSZIDG_ERROR));
				}
			}

			// arrow cursor
			Cursor.Current = Cursors.Default;

			return result;
		}

		/// <summary>
		/// Stores the supplied user account credentials in a file.
		/// </summary>
		/// <param name="user">The details of the account to remember</param>
		/// <param name="credFileName">The name of the file to store the details in</param>
		public static void SaveCredentials(MUserBE user, string credFileName)
		{
			string credFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			credFilePath = credFilePath + @"\" + Application.CompanyName;

			if (!Directory.Exists(credFilePath))
			{
				Directory.CreateDirectory(credFilePath);
			}

			credFilePath = credFilePath + @"\" + credFileName;

			using (StreamWriter myFileStream = new StreamWriter(credFilePath))
			{
				myFileStream.WriteLine(user.UserName);
				myFileStream.WriteLine(user.EncryptedPassword);
			}
		}

		/// <summary>
		/// Deletes the file that contains saved user account credentials
		/// </summary>
		/// <param name="credFileName">The name of the file to be deleted</param>
		public static void DeleteCredentials(string credFileName)
		{
			string credFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			credFilePath = credFilePath + @"\" + Application.CompanyName + @"\" + credFileName;

			// Check that the credentials file exists
			if (File.Exists(credFilePath))
			{
				// It exists, so delete it.
				File.Delete(credFilePath);
			}
		}

		/// <summary>
		/// Loads the translated texts of the form.
		/// </summary>
		private void LoadLanguage()
		{
			this.Text = MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_LGNLOGINTITLE, (int)tag_TWinIDs.kSZIDG_GEN);
			labelUsername.Text = MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_LGNUSERNAMELBL, (int)tag_TWinIDs.kSZIDG_GEN);
			labelPassword.Text = MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_LGNPASSLBL, (int)tag_TWinIDs.kSZIDG_GEN);
			buttonLogin.Text = MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_LGNLOGINBTN, (int)tag_TWinIDs.kSZIDG_GEN);
			buttonExit.Text = MStringTrans.Instance().GetTransString((int)tag_TWinGenIDs.kSZIDGEN_LGNEXITBTN, (int)tag_TWinIDs.kSZIDG_GEN);
		}

		private void buttonLogin_Click(object sender, EventArgs e)
		{
			buttonExit.Enabled = false;
			buttonLogin.Enabled = false;
			Cursor.Current = Cursors.WaitCursor;

			// Save the details so they can be saved if the login succeeds
			m_userbe.UserName = textBoxUsername.Text;
			m_userbe.Password = textBoxPassword.Text;

			// Check if the user account exists and get the permission level
			if (m_userbo.GetUserByLogin(m_userbe))
			{
				// Check if the user has permission to access the application
				if (m_userbe.AccessBE.AccessLevel <= m_RequiredAccessLevel)
				{
					// Causes the dialog window to close
					this.DialogResult = DialogResult.OK;
				}
				else
				{
					MessageBox.Show(MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_LOGININSUFPRIVILEGES, (int)tag_TWinIDs.kSZIDG_ERROR));
				}
			}
			else
			{
				MessageBox.Show(MStringTrans.Instance().GetTransString((int)tag_TWinErrIDs.kSZIDERR_LOGININVALID, (int)tag_TWinIDs.kSZIDG_ERROR));
			}

			buttonExit.Enabled = true;
			buttonLogin.Enabled = true;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Allows another class to retrieve the user account details that have been
		/// requested in this class.
		/// </summary>
		public MUserBE CurrentUser
		{
			get { return m_userbe; }
		}

		/// <summary>
		/// Allows another class to specify the lowest acceptable user permission level
		/// required to access the program.
		/// </summary>
		public Int32 RequiredAccessLevel
		{
			get { return m_RequiredAccessLevel; }
			set { m_RequiredAccessLevel = value; }
		}
	}
}
