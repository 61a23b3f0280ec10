/*
 * Checks start-up: the first start reads the shipped ad config and opens Menu, while a later start
 * shows Splash first.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void FirstStartReadsTheShippedConfigAndOpensMenu()
    {
        Start("ride");
        Do("wait 1");
        Assert.True(Logged("Ad config read for id 2"));
        Assert.Equal("local-admob-id", PlayerPrefs.GetString(AdIDs.ADMOB));
        Assert.Equal("local-admob-id", AdIDs.Admob_ID);
        Assert.Equal("Bike Game", AdIDs.GameName);
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.NotNull(Find("IntegerAdsManager"));
        Assert.NotNull(Find("AudioSource"));
    }

    [Fact]
    public void LaterStartGoesOnToMenuAfterTheConfigsLoadTime()
    {
        Start("ride");
        Do("wait 1");
        // This is a later start, so Splash holds past 0.2 s and Menu follows by 0.7 s.
        Start("ride");
        Do("wait 0.2");
        Assert.Equal("Splash", Application.loadedLevelName);
        Do("wait 0.5");
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
