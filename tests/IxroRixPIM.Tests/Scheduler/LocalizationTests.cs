using System.Resources;
using DevExpress.XtraScheduler.Localization;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// The resource localizer gives the text its resources hold for an id, and the built-in text for an id
	/// they do not translate; the library's own strings come through it from its embedded resources.
	/// </summary>
	public class LocalizationTests
	{
		[Fact]
		public void ResourceStringsWinAndTheBuiltInTextFillsTheRest()
		{
			Assert.Equal("All day", SchedulerLocalizer.GetString(SchedulerStringId.Caption_AllDay));
			Assert.Equal("All day", new SchedulerResLocalizer().GetLocalizedString(SchedulerStringId.Caption_AllDay));

			GermanLocalizer german = new GermanLocalizer();
			Assert.Equal("Ganztägig", german.GetLocalizedString(SchedulerStringId.Caption_AllDay));
			Assert.Equal("Free", german.GetLocalizedString(SchedulerStringId.Caption_Free));
		}

		/// <summary>
		/// A localizer on resources that translate one string.
		/// </summary>
		class GermanLocalizer : SchedulerResLocalizer
		{
			readonly ResourceManager manager = new GermanResources();
			protected override ResourceManager Manager { get { return manager; } }
		}

		class GermanResources : ResourceManager
		{
			public override string GetString(string name)
			{
				return name == "SchedulerStringId.Caption_AllDay" ? "Ganztägig" : null;
			}
		}
	}
}
