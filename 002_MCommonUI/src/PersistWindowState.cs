/*
 * Keeps a form's normal-state position, size and window state between runs in an INI file through
 * ShellInterop's profile-string calls. Setting RestoreFormSetting hooks the form's events: Move
 * and Resize track the bounds, Closing writes them with the state, and Load reads the bounds back
 * and applies them. LoadStateEvent and SaveStateEvent fire after each load and save, so callers
 * can store their own settings alongside.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MCommonUI
{
	public class PersistWindowState : Component
	{
		public delegate void WindowStateDelegate(object sender);
		public event WindowStateDelegate LoadStateEvent;
		public event WindowStateDelegate SaveStateEvent;

		FormWindowState m_WindowState;
		Form m_RestoreFormSetting;
		int m_nNormalLeft;
		int m_nNormalTop;
		int m_nNormalWidth;
		int m_nNormalHeight;
		bool m_bAllowSaveMinimized;

		public PersistWindowState()
		{
		}

		public Form RestoreFormSetting
		{
			get { return m_RestoreFormSetting; }
			// Must be set before the form loads. Width and height are seeded here so an unresized
			// form still saves its size, while left and top stay 0 until a Move in Normal state.
			set { m_RestoreFormSetting = value;
				m_RestoreFormSetting.Closing += new CancelEventHandler(this.OnClosing);                    
				m_RestoreFormSetting.Resize += new EventHandler(this.OnResize);                
				m_RestoreFormSetting.Move += new EventHandler(this.OnMove);   
				m_RestoreFormSetting.Load += new EventHandler(this.OnLoad);
				m_nNormalWidth = m_RestoreFormSetting.Width;
				m_nNormalHeight = m_RestoreFormSetting.Height;            
			}
		}

		public bool AllowSaveMinimized
		{
			set { m_bAllowSaveMinimized = value; }
		}


		/// <summary>
		/// Only Normal bounds are kept, so maximizing or minimizing never overwrites the restore
		/// size.
		/// </summary>
		void OnResize(object sender, System.EventArgs e)
		{
			if (m_RestoreFormSetting.WindowState == FormWindowState.Normal)
			{
				m_nNormalWidth = m_RestoreFormSetting.Width;
				m_nNormalHeight = m_RestoreFormSetting.Height;
			}
		}

		void OnMove(object sender, System.EventArgs e)
		{
			if (m_RestoreFormSetting.WindowState == FormWindowState.Normal)
			{
				m_nNormalLeft = m_RestoreFormSetting.Left;
				m_nNormalTop = m_RestoreFormSetting.Top;
			}
			// The state is recorded only on Move, so a change that raises no Move is not saved.
			m_WindowState = m_RestoreFormSetting.WindowState;
		}


		void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ShellInterop.WritePrivateProfileString("Review", "NormalLeftValue", m_nNormalLeft.ToString(), "WEEG.ini");
			ShellInterop.WritePrivateProfileString("Review", "NormalTopValue", m_nNormalTop.ToString(), "WEEG.ini");
			ShellInterop.WritePrivateProfileString("Review", "NormalWidthValue", m_nNormalWidth.ToString(), "WEEG.ini");
			ShellInterop.WritePrivateProfileString("Review", "NormalHeightValue", m_nNormalHeight.ToString(), "WEEG.ini");

			// Unless AllowSaveMinimized is set true, a minimized window is stored as Normal.
			if (!m_bAllowSaveMinimized && m_WindowState == FormWindowState.Minimized)
				m_WindowState = FormWindowState.Normal;
			ShellInterop.WritePrivateProfileString("Review", "WindowState", m_WindowState.ToString(), "WEEG.ini");

			if (SaveStateEvent != null)
			{
				SaveStateEvent(this);
			}
		}

		/// <summary>
		/// Saves when the form is closed by other means; the handler ignores its null arguments.
		/// </summary>
		public void OnExternalClose()
		{
			this.OnClosing(null, null);
		}

		void OnLoad(object sender, System.EventArgs e)
		{   
			// One buffer of 10 serves every read, so each value is copied to a string before the
			// next call.
			System.Text.StringBuilder ret = new System.Text.StringBuilder(10);

			ShellInterop.GetPrivateProfileString("Review", "NormalLeftValue", "1", ret, 10, "WEEG.ini");
			string sLeftValue = ret + "";
			ShellInterop.GetPrivateProfileString("Review", "NormalTopValue", "1", ret, 10, "WEEG.ini");
			string sTopValue = ret + "";
			ShellInterop.GetPrivateProfileString("Review", "NormalWidthValue", "988", ret, 10, "WEEG.ini");
			string sWidthValue = ret + "";
			ShellInterop.GetPrivateProfileString("Review", "NormalHeightValue", "535", ret, 10, "WEEG.ini");
			string sHeightValue = ret + "";

			// int.Parse throws if a stored value is not a whole number.
			m_RestoreFormSetting.Location = new Point(int.Parse(sLeftValue), int.Parse(sTopValue));
			m_RestoreFormSetting.Size = new Size(int.Parse(sWidthValue), int.Parse(sHeightValue));

			if (LoadStateEvent != null)
			{
				LoadStateEvent(this);
			}
		}
	}
}
