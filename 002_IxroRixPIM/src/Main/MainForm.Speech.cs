/*
 * The main window's part for reading text aloud and for the Internet dial-up. Tools > Read Aloud opens
 * the read-aloud dialog on the text at hand: the selection, else the whole text, of the text box that
 * has the focus (such as an item's or a contact's information), else the name of the node picked in
 * the tree. The dialog only hides when it is closed, so one is kept and given the new text each time.
 * Tools > Dial-up Connection dials the Internet connection when the machine is not connected.
 */
using System;
using System.Windows.Forms;
using IxroRix.PIM.PhoneDialup;
using IxroRix.WinGui.Dialogs;
using IxroRix.WinGui.Main;

namespace IxroRix.PIM.Main
{
	public partial class MainForm
	{
		private MenuItem menuReadAloud;
		private MenuItem menuDialup;
		private SpeakNews m_speakNews = null;

		partial void InitSpeechAndDialup()
		{
			this.menuReadAloud = new MenuItem("&Read Aloud...", new EventHandler(this.menuReadAloud_Click));
			this.menuDialup = new MenuItem("&Dial-up Connection", new EventHandler(this.menuDialup_Click));
			this.menuTools.MenuItems.Add(this.menuReadAloud);
			this.menuTools.MenuItems.Add(this.menuDialup);
			this.Closed += new EventHandler(this.MainForm_ClosedSpeech);
		}

		/// <summary>
		/// The text that Read Aloud reads: the selection, else the text, of the focused text box; else the
		/// summary of the item or contact selected in the pane on show; else the name of the node picked in
		/// the tree.
		/// </summary>
		private string GetTextToSpeak()
		{
			Control control = this.ActiveControl;
			while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
			{
				control = ((ContainerControl)control).ActiveControl;
			}
			TextBoxBase textBox = control as TextBoxBase;
			if (textBox != null)
			{
				return textBox.SelectionLength > 0 ? textBox.SelectedText : textBox.Text;
			}
			string summary = m_activeModule == m_calendar ? m_calendar.Summary : m_activeModule == m_contact ? m_contact.Summary : string.Empty;
			if (summary.Trim().Length > 0)
			{
				return summary;
			}
			return tvNavigator.SelectedNode != null ? tvNavigator.SelectedNode.Text : string.Empty;
		}

		private void menuReadAloud_Click(object sender, System.EventArgs e)
		{
			string text = GetTextToSpeak();
			if (m_speakNews == null)
			{
				m_speakNews = new SpeakNews(app, new Settings(), text);
			}
			else
			{
				m_speakNews.SetTextSpeak(text);
			}
			m_speakNews.Show();
			m_speakNews.Activate();
		}

		private void menuDialup_Click(object sender, System.EventArgs e)
		{
			new Dialup().DialUp();
		}

		/// <summary>
		/// Closing the dialog hides it and stops the speech.
		/// </summary>
		private void MainForm_ClosedSpeech(object sender, System.EventArgs e)
		{
			if (m_speakNews != null)
			{
				m_speakNews.Close();
			}
		}
	}
}
