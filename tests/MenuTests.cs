using Heyzap;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MainMenuStartsAdsAndPlayLoadsShowroom()
    {
        var play = Add<playgame>();
        Engine.Frame();
        Assert.Equal("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.publisherId);
        Assert.True(HZInterstitialAd.shows > 0);
        Click(play);
        Assert.Equal("bus_selection", Application.loadedLevelName);
        Assert.True(play == null);
    }
}
