using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenmeLia.Tests
{
	public class LicenceTests
	{
		[Fact]
		public void Registration_RefusesAnEmptyKeyBeforeAskingTheServer()
		{
			Ui.Run(() =>
			{
				Registration registration = new Registration { pd = new Product() };
				registration.Show();
				Button activate = Ui.Find<Button>(registration, "btnActivate");
				Ui.Find<TextBox>(registration, "txtEmail").Text = "user@example.com";

				string empty = Ui.Answer(activate.PerformClick).Single();
				Assert.Contains("licence key", empty);
				Assert.DoesNotContain("refused", empty);
				Assert.False(registration.license_revalidate);
				registration.Close();
			});
		}
	}
}
