using Xunit;

namespace Game.Tests {
	public class UpgradePricesTests {
		[Fact]
		public void MenuOpens() {
			Play p = new Play("Menu");
			Assert.True(p.Said("scene Menu"));
		}
	}
}
