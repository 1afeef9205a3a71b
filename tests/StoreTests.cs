/*
 * Checks the store screen against the Prime31 GoogleIAB billing calls, which the tests mark per
 * product as owned or purchasable. With nothing marked, the four buy buttons grant nothing. Owned
 * products are granted when the store opens, and the grants are written to the save and settings
 * files.
 */
using Prime31;
using Xunit;

public class StoreTests : HostTest
{
    private static readonly string[] Buttons = { "HandleLinesClick", "HandlePowersClick", "HandleInfLinesClick", "HandleDesignProClick" };

    [Fact]
    public void UnpaidBillingGrantsNothing()
    {
        SaveObject save = FirstStart();
        host.Start("Store");
        foreach (string button in Buttons)
        {
            Do("call Store Store." + button);
        }
        Assert.Equal(100, save.LineStock);
        Assert.Equal(1, save.PowerUpFreeze);
        Assert.False(SettingsFile.GetInstance().GetValue<bool>(SettingsFile.KEY_INFLines));
        Assert.False(SettingsFile.GetInstance().GetValue<bool>(SettingsFile.KEY_DesignPro));

        // The store's Back button and Escape both lead to the main menu.
        BackAndEscapeLoad("call Store Store.Back", "MainMenu");
    }

    [Fact]
    public void OwnedProductsAreGrantedOnceAndSaved()
    {
        FirstStart();
        foreach (string product in new[] { Game_IAP.BuyLines_ID, Game_IAP.BuyPowers_ID, Game_IAP.UnlockLines_ID, Game_IAP.UnlockDesign_ID })
        {
            GoogleIAB.SetOwned(product);
        }
        host.Start("Store");
        // Opening the store twice shows owned products are granted only once: 100 + 500 = 600
        // lines and 1 + 8 = 9 of each power-up.
        host.Start("Store");

        // Both files are reread from disk, so the grants were saved and not only held in memory.
        SaveFile.GetInstance().CheckGameFile(60);
        SaveObject save = SaveFile.GetInstance().SaveObj;
        Assert.Equal(600, save.LineStock);
        Assert.Equal(new[] { 9, 9, 9 }, new[] { save.PowerUpFreeze, save.PowerupEnlarge, save.PowerUpSlowMotion });
        SettingsFile.GetInstance().CheckGameFile();
        Assert.True(SettingsFile.GetInstance().GetValue<bool>(SettingsFile.KEY_INFLines));
        Assert.True(SettingsFile.GetInstance().GetValue<bool>(SettingsFile.KEY_DesignPro));

        // Once marked purchasable, a lines purchase adds another 500, taking the stock from 600 to
        // 1100.
        GoogleIAB.SetPurchasable(Game_IAP.BuyLines_ID);
        Do("call Store Store.HandleLinesClick");
        Assert.Equal(1100, SaveFile.GetInstance().SaveObj.LineStock);
    }
}
