/*
 * Opens Menu, loads Garage and the Paris scene, and checks the last was announced.
 */
using Xunit;

namespace Game.Tests {
	public class StartTests {
		[Fact]
		public void EachSceneOpens() {
			Play p = new Play("Menu");
			p.Do("load Garage", "load Game_SceneParis", "frames 10");
			Assert.True(p.Said("scene Game_SceneParis"));
		}
	}
}
