/*
 * Checks resource grouping in a shown day view, with four resources each owning one appointment an
 * hour apart and two resources shown per page. The navigator's scroll bar moves to the next page,
 * and unticking an item in a ResourceCheckedListBoxControl hides that resource. What is shown is
 * read through SchedulerForm.Find, which gives null for an appointment the view did not lay out.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// A control grouped by resource shows each resource's appointments in its own column, a page of
	/// resources at a time that the resource navigator moves, and the resource filter hides resources.
	/// </summary>
	public class ResourceTests
	{
		[Fact]
		public void GroupingPagingAndFilterShowTheResourcesChosen()
		{
			using (SchedulerForm form = new SchedulerForm())
			{
				string[] names = { "Anna", "Ben", "Carl", "Dora" };
				for (int i = 0; i < names.Length; i++)
				{
					form.Storage.Resources.Add(new Resource(i + 1, names[i]));
					form.Add("Meet " + names[i], SchedulerForm.Wednesday.AddHours(9 + i), 1).ResourceId = i + 1;
				}
				ResourceCheckedListBoxControl filter = new ResourceCheckedListBoxControl();
				form.Control.Parent.Controls.Add(filter);
				filter.SchedulerControl = form.Control;
				form.Control.GroupType = SchedulerGroupType.Resource;
				form.Control.ActiveView.ResourcesPerPage = 2;
				Application.DoEvents();

				// Anna's column ends where Ben's begins or before it, and Carl is not on this
				// first page.
				Assert.True(form.Find("Meet Anna").Bounds.Right <= form.Find("Meet Ben").Bounds.Left);
				Assert.Null(form.Find("Meet Carl"));

				ResourceNavigator navigator = null;
				foreach (Control child in form.Control.Controls)
					if (child is ResourceNavigator)
						navigator = (ResourceNavigator)child;
				Assert.True(navigator.Visible);
				((ScrollBarBase)navigator.Controls[0]).Value = 2;
				Application.DoEvents();
				Assert.Null(form.Find("Meet Anna"));
				Assert.NotNull(form.Find("Meet Carl"));
				Assert.NotNull(form.Find("Meet Dora"));

				Assert.Equal(4, filter.Items.Count);
				// Item 2 is Carl, the third resource added. Unticking it hides him, so the page
				// fills with Ben and Dora instead.
				filter.SetItemChecked(2, false);
				Application.DoEvents();
				Assert.False(form.Storage.Resources[2].Visible);
				Assert.Null(form.Find("Meet Carl"));
				Assert.NotNull(form.Find("Meet Ben"));
				Assert.NotNull(form.Find("Meet Dora"));
			}
		}
	}
}
