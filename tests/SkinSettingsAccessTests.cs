/*
 * Writes SkinSettings.resources into the working directory, loads it once through ReadSettings,
 * then checks key lookup and the edition flags.
 */
using System.Resources;
using AppFollower;
using Xunit;

public class SkinSettingsAccessTests
{
    // ReadSettings fills a static map once per process, as the program does at start.
    static SkinSettingsAccessTests()
    {
        using (var writer = new ResourceWriter("SkinSettings.resources"))
        {
            writer.AddResource("IntMainColumn1", "120");
            writer.AddResource("SettingIsCallario", "YES");
            // Lowercase yes must not count, so the Evritra flag is expected to be false.
            writer.AddResource("SettingIsEvritra", "yes");
            writer.AddResource("SettingIsCmit2016", "NO");
            writer.AddResource("SettingIsCmit2017", "YES");
        }
        SkinSettingsAccess.ReadSettings();
    }

    [Fact]
    public void ReadSettingsServesKeysAndMissingKeyIsEmpty()
    {
        Assert.Equal("120", SkinSettingsAccess.GetResource("IntMainColumn1"));
        Assert.Equal(string.Empty, SkinSettingsAccess.GetResource("ColorMainBorder"));
    }

    [Fact]
    public void EditionFlagsCountOnlyExactYes()
    {
        Assert.True(SkinSettingsAccess.IsCallario);
        Assert.False(SkinSettingsAccess.IsEvritra);
        Assert.False(SkinSettingsAccess.IsTorritix);
        Assert.False(SkinSettingsAccess.IsHP2016);
        Assert.True(SkinSettingsAccess.IsHP2017);
        // IsHP is expected to be true with only the 2017 flag set to YES and the 2016 flag set to
        // NO.
        Assert.True(SkinSettingsAccess.IsHP);
    }
}
