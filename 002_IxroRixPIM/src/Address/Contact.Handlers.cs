/*
 * Handles the contact list's context-menu actions, launches mail and web links from grid cells or
 * the detail labels, remembers the splitter state, and hands the grid, a copy of its table and its
 * table style to printing. The menu item's Tag picks the action, and m_nGroupID decides whether
 * tags 1 and 2 mean Empty/Restore (recycle bin) or Add/Edit. The splitter's collapsed flag and
 * position are read and written through Common.Registry under the "ContactSpliter" key, and
 * SetStatusSplitter writes defaults on first use.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Windows.Forms;

namespace IxroRix.PIM.Address
{
	public partial class Contact : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The values match the group ids m_nGroupID is compared with: 2 is the recycle bin and 1
		/// lists all contacts that are not deleted; any other id is treated as a contact group when
		/// the grid is loaded.
		/// </summary>
		public enum GroupType
		{
			Contact = 1,
			RecyleBin = 2,
			ContactGroup = 3
		}
	
		/// <summary>
		/// The setter only stores the id; LoadGirdByTreeNodeID must run afterwards for the grid and
		/// the handlers to reflect it.
		/// </summary>
		public int GroupID
		{
			get { return m_nGroupID; }
			set { m_nGroupID = value; }
		}
	
		public string DataGridHeaderText
		{
			get { return m_strDataGridHeaderText; }
			set { m_strDataGridHeaderText = value; }
		}
	
		/// <summary>
		/// Set by LoadGirdByTreeNodeID from the table's row count; deleting rows from the grid does
		/// not update it.
		/// </summary>
		public int DataGridRowsCount
		{
			get { return m_nRowsCount; }
		}

		public DataGrid PrintingDataGridControl
		{
			get
			{
				return dgContact;
			}
		}

		#region -- Event Handles --

		#region -- CTAddNewEvent_Activate --
		private void CTAddNewEvent_Activate(object sender, System.EventArgs e)
		{
			TD.SandBar.MenuButtonItem item = (TD.SandBar.MenuButtonItem)sender;
			// Tag must hold an integer; a missing or non-numeric Tag throws here, before the try
			// below.
			int button_tag = Int32.Parse(item.Tag.ToString());
			ArrayList arrRows;

			// In the recycle bin, tags 1 and 2 mean Empty and Restore and return; other tags fall
			// through to the normal actions, where only 5 to 8 do anything.
			if (m_nGroupID == (int)GroupType.RecyleBin)
			{
				if (button_tag == 1)	//Empty
				{
					EmptyRecycleBin();
					dgContact.DataSource = null;
					return;
				}
				else if (button_tag == 2)	//Restor
				{
					RestoreDataFromRecycleBin();

					// Restore changes only the database, so the grid's selection is still intact
					// and is read again to drop the restored rows from the view.
					arrRows = GetSelectedRowsOnDataGird(dgContact);

					// Rows go from the highest index down so the lower indices stay valid: with
					// selection [1, 3], row 3 goes first, and removing 1 first would shift 3 to 2.
					for (int i = arrRows.Count -1; i >= 0; i--)
					{
						DeleteCurRowOnGrid(Int32.Parse(arrRows[i].ToString()));
					}
					return;
				}
			}

			#region --Normal--

			if (button_tag == 1)
			{
				// The click handlers do not use their sender, so a new button stands in as one.
				btnAdd_Click(new DevExpress.XtraEditors.SimpleButton(), new System.EventArgs());
			}
			else if (button_tag == 2)
			{
				btnModify_Click(new DevExpress.XtraEditors.SimpleButton(), new System.EventArgs());
			}
			else
			{
				string strActiveStr = string.Empty;

				try
				{
					switch (button_tag)
					{
						case 5:			//Email1
							// A DBNull cell turns into an empty string, so it takes the "empty"
							// branch instead of launching anything.
							strActiveStr = dgContact[dgContact.CurrentRowIndex, (int)ColumnsIndex.Email_Address].ToString();
							if (strActiveStr != string.Empty)
							{
								System.Diagnostics.Process.Start("xdg-open", "mailto:" + strActiveStr);
							}
							else
							{
                                MessageBox.Show("The email address is empty.", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							break;
						case 6:			//Web Site
							strActiveStr = dgContact[dgContact.CurrentRowIndex, (int)ColumnsIndex.Web_Site].ToString();
							if (strActiveStr != string.Empty)
							{
								System.Diagnostics.Process.Start("IExplore.exe", strActiveStr);
							}
							else
							{
                                MessageBox.Show("The url is empty.", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							break;
						case 7:			//Email2
							strActiveStr = dgContact[dgContact.CurrentRowIndex, (int)ColumnsIndex.Email_Address2].ToString();
							if (strActiveStr != string.Empty)
							{
								System.Diagnostics.Process.Start("xdg-open", "mailto:" + strActiveStr);
							}
							else
							{
                                MessageBox.Show("The email address is empty.", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							break;
						case 8:			//Web Site2
							strActiveStr = dgContact[dgContact.CurrentRowIndex, (int)ColumnsIndex.Web_Site_2].ToString();
							if (strActiveStr != string.Empty)
							{
								System.Diagnostics.Process.Start("IExplore.exe", strActiveStr);
							}
							else
							{
                                MessageBox.Show("The url is empty.", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							break;
					}
				}
				catch (Exception ex)
				{
					// Any failure in reading the cell or starting the process ends up in this
					// message box.
					MessageBox.Show(ex.Message, "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			#endregion
		}

		private void DeleteCurRowOnGrid(int nRowIndex)
		{
			// The CurrencyManager's list is the DataView the grid shows, so nRowIndex is a view
			// position, the same kind GetSelectedRowsOnDataGird returns.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[dgContact.DataSource, dgContact.DataMember];

			DataView dv = (DataView)cm.List;

			// LoadGirdByTreeNodeID turns AllowDelete off to block deleting from the grid; it is
			// switched on only for this one delete.
			dv.AllowDelete = true;
			// Mono's DataGrid stops following clicks for good when the last row goes while its current cell stands
			// on it: the cell steps up first.
			if (nRowIndex == dv.Count - 1)
				cm.Position = nRowIndex - 1;
			// Only the in-memory row is removed or marked deleted; nothing is written to the
			// database here.
			dv.Delete(nRowIndex);
			dv.AllowDelete = false;
		}
		#endregion

		#endregion

		#region -- ContactPrint --
		public DataView PrintingDataView
		{
			get
			{
				return GetCurDataView();
			}
		}

		public DataGridTableStyle PrintingDataGridTableStyles
		{
			get
			{
				return GetDataGridTableStyle();
			}
		}

		/// <summary>
		/// Get Current DataView
		/// </summary>
		private DataView GetCurDataView()
		{
			DataTable dt = new DataTable();
			DataTable dtView = (DataTable)dgContact.DataSource;
			// The copy keeps printing from touching the table the grid is bound to; DataSource
			// must be the DataTable LoadGirdByTreeNodeID bound.
			dt = dtView.Copy();

			DataView dvPrint = new DataView(dt);
			return dvPrint;
		}

		/// <summary>
		/// Get DataGridTable Style
		/// </summary>
		private DataGridTableStyle GetDataGridTableStyle()
		{
			DataTable dt = (DataTable)dgContact.DataSource;
			// The style is found by table name, the same name LoadGirdByTreeNodeID passes to
			// SetContactGirdStyle.
			DataGridTableStyle dgTableStyle = dgContact.TableStyles[dt.TableName];

			return dgTableStyle;
		}
		#endregion

		#region -- Button Click Event --

		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			// m_strSummary is the text ShowCurInfo built for the shown contact; passing true keeps
			// it on the clipboard after the program exits.
			System.Windows.Forms.Clipboard.SetDataObject(m_strSummary.Trim(), true);
		}

		#endregion

		#region -- CollapsibleSplitter --
		private void splitter2_Click(object sender, System.EventArgs e)
		{
			Common.Registry reg = new IxroRix.PIM.Common.Registry();
			reg.SetValue("ContactSpliter", "IsCollapsed", splitter2.IsCollapsed);
		}

		public void SetStatusSplitter()
		{
			Common.Registry reg = new IxroRix.PIM.Common.Registry();	
			object objSplitterStatus = reg.GetValue("ContactSpliter", "IsCollapsed");

			// On first use no flag is stored, so "not collapsed" is written and used.
			if (objSplitterStatus == null)
			{
				objSplitterStatus = false;
				reg.SetValue("ContactSpliter", "IsCollapsed", false);
			}
		
			//IsCollapsed
			if (bool.Parse(objSplitterStatus.ToString()))
			{
				// Animation is turned off so the saved collapsed state is restored at once, then
				// turned back on for the user's own toggles.
				splitter2.UseAnimations = false;
				splitter2.ToggleSplitter(true);
				splitter2.UseAnimations = true;
		
			}
			//IsNotCollapsed
			else
			{
				object objPos = reg.GetValue("ContactSpliter", "Position");
				if (objPos == null)
				{
					// With no saved position, the current one is stored as the default.
					reg.SetValue("ContactSpliter", "Position", splitter2.SplitPosition);
				
				}
				else
				{
					// The stored value must come back as a boxed int, as splitter2_SplitterMoved
					// writes it.
					splitter2.SplitPosition = (int)objPos;
				}
			}
		}

		private void splitter2_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			Common.Registry reg = new IxroRix.PIM.Common.Registry();	
			reg.SetValue("ContactSpliter", "Position", splitter2.SplitPosition);
		}
		#endregion	
	
		#region -- Show Info Email Address1 --
		private void lblCTEmail1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// An empty or blank address does nothing.
			if(lblCTEmail1.Text.Trim().Length > 0)
			{
				System.Diagnostics.Process.Start("xdg-open", "mailto:"+lblCTEmail1.Text.Trim());
			}
		}
		#endregion

		#region -- Show Info Email Address2 --
		private void lblCTEmail2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(lblCTEmail2.Text.Trim().Length > 0)
			{
				System.Diagnostics.Process.Start("xdg-open", "mailto:"+lblCTEmail2.Text.Trim());
			}
		}
		#endregion
	
		#region -- Show Info Web Site --
		private void lblCTWebSite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(lblCTWebSite.Text.Trim().Length > 0)
			{
				try
				{
					// Any failure to start the browser process shows its message.
					System.Diagnostics.Process.Start("IExplore.exe",lblCTWebSite.Text.Trim());
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion
	
		#region -- Show Info FTP --
		private void lblCTFTP_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(lblCTFTP.Text.Trim().Length > 0)
			{
				try
				{
					System.Diagnostics.Process.Start("IExplore.exe",lblCTFTP.Text.Trim());
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

	}

	/// <summary>
	/// The constants hold the same caption texts that ShowCurInfo writes as literals into the
	/// summary.
	/// </summary>
	public class ContactCommon
	{
		public ContactCommon()
		{

		}

		public const string SHOWINFO_NAME = "Name:";
		public const string SHOWINFO_COMPANY_NAME = "Company/Ogranizer:";
		
		public const string SHOWINFO_OFFICE_ADD = "Office_Address:";
		public const string SHOWINFO_BUSINESS_PHONE = "Business_Phone:";
		public const string SHOWINFO_BUSINESS_FAX = "Business_Fax:";
		
		public const string SHOWINFO_HOME_ADDRESS = "Home_Address:";
		public const string SHOWINFO_HOME_PHONE = "Home_Phone:";
		public const string SHOWINFO_MOBILE = "Mobile:";
		
		public const string SHOWINFO_EMAIL_1 = "Email_Address:";
		public const string SHOWINFO_EMAIL_2 = "Email_Address2:";
		public const string SHOWINFO_WEB_SITE_1 = "Web_Site:";
		public const string SHOWINFO_WEB_SITE_2 = "Web_Site_2:";
		public const string SHOWINFO_FTP = "FTP:";
		
		public const string SHOWINFO_ICQ = "ICQ:";
		public const string SHOWINFO_MSN = "Msn:";
		public const string SHOWINFO_YAHOO = "YM:";
		public const string SHOWINFO_AOL = "AOL:";
		
		public const string SHOWINFO_BIRTHDAY = "Birthday:";
		public const string SHOWINFO_DESCRIPTION = "Description:";
		
		public const string SHOWINFO_DATE_CREATE = "Date_Create:";
		public const string SHOWINFO_DATE_MODIFY = "Date_Modify:";
	}

}
