/*
 * Runs the store scene. Each button asks Game_IAP to buy one product, and Start asks for the
 * products already owned. Both answers come back to HandlePurchase, which grants the product and
 * saves.
 */
using UnityEngine;

public class Store : MonoBehaviour
{
    // restores the products owned
    void Start()
    {
        // This is the same handler as for purchases, so an owned product that the query reports is
        // granted as if it had just been bought.
        Game_IAP.GetInstance().QueryPurchases(HandlePurchase);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("MainMenu");
        }
    }

    public void HandleLinesClick()
    {
        Buy(Game_IAP.BuyLines_ID);
    }

    public void HandlePowersClick()
    {
        Buy(Game_IAP.BuyPowers_ID);
    }

    public void HandleInfLinesClick()
    {
        Buy(Game_IAP.UnlockLines_ID);
    }

    public void HandleDesignProClick()
    {
        Buy(Game_IAP.UnlockDesign_ID);
    }

    public void Back()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        Application.LoadLevel("MainMenu");
    }

    private void Buy(string product)
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        Game_IAP.GetInstance().Purchase(product, HandlePurchase);
    }

    // the billing service's word that a product is paid for
    private void HandlePurchase(string product)
    {
        SaveObject save = SaveFile.GetInstance().SaveObj;
        if (product == Game_IAP.BuyLines_ID)
        {
            // Lines add up, 500 per purchase. The power-ups are set to 9 rather than added to, so
            // buying again does not stack them.
            save.LineStock += 500;
        }
        else if (product == Game_IAP.BuyPowers_ID)
        {
            save.PowerUpSlowMotion = 9;
            save.PowerUpFreeze = 9;
            save.PowerupEnlarge = 9;
        }
        else if (product == Game_IAP.UnlockLines_ID)
        {
            SettingsFile.GetInstance().SetValue(SettingsFile.KEY_INFLines, true);
        }
        else if (product == Game_IAP.UnlockDesign_ID)
        {
            SettingsFile.GetInstance().SetValue(SettingsFile.KEY_DesignPro, true);
        }
        // The save runs after every branch, including a product that none of the branches knows.
        SaveFile.GetInstance().SaveGameFile();
    }
}
