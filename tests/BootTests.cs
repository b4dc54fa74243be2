using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
	[Fact]
	public void AppInitRunsFromAwakeToOnGameOnTheFrameLoop()
	{
		AppInit app = new GameObject("AppInit").AddComponent<AppInit>();
		Assert.Equal("StartGame", Get(app, "_state").ToString());
		Assert.Equal(30, Application.targetFrameRate);

		Run(1f);
		Assert.Equal("OnGame", Get(app, "_state").ToString());
		Assert.Equal(UTLanguageType.Japanese, Localization.instance.currentLanguage);
		Assert.InRange((float)Get(app, "_elapsedTime"), 0.9f, 1.1f);
	}
}
