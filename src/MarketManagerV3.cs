/*
 * Runs a shop of computer parts in which each public method buys one grade of one part for a fixed
 * price. The price is checked against a balance and a part slot that are both kept in PlayerPrefs.
 * Start copies the saved balance, the spent total, the part strings and the counter into fields.
 * Each purchase updates those fields and writes them back at once with PlayerPrefs.Save, so the
 * next scene's Start reads them. A slot can be bought only while its stored string is empty, and
 * each refusal sets the static ToastManagerV1.Go flag and the text of ToastManagerV1.ToasterText,
 * which ToastManagerV1.Start must already have found.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MarketManagerV3 : MonoBehaviour
{
    /// <summary>
    /// Counts purchases of the grades that raise it: the High parts plus Case_Middle and
    /// RAM_Middle. CPU_Middle, VideoCard_Middle and PowerBlock_300Watt leave it unchanged.
    /// </summary>
    private int RichHeisen;
    private int Money;
    /// <summary>
    /// Running total of money spent: each purchase here adds its price to SellMoney as it subtracts
    /// it from Money, so Money plus SellMoney does not change across these purchases.
    /// </summary>
    private int SellMoney;
    /// <summary>
    /// Each part field holds the grade bought for that slot, such as "High", "Middle" or "300Watt",
    /// and a purchase goes ahead only when the field equals string.Empty.
    /// </summary>
    private string VideoCardString;
    private string CPUString;
    private string MotherBoardString;
    private string PowerBlockString;
    private string RAMString;
    private string CoolerString;
    private string DataString;
    private string CaseString;

    // Use this for initialization
    void Start()
    {
        // Each key is read only if present, so on a fresh save the numbers stay at 0 and the
        // strings keep their field defaults.
        if (PlayerPrefs.HasKey("Money"))
            { Money = PlayerPrefs.GetInt("Money"); }

        if (PlayerPrefs.HasKey("SellMoney"))
            { SellMoney = PlayerPrefs.GetInt("SellMoney"); }

        if (PlayerPrefs.HasKey("CPU"))
        { CPUString = PlayerPrefs.GetString("CPU"); }

        if (PlayerPrefs.HasKey("VideoCard"))
        { VideoCardString = PlayerPrefs.GetString("VideoCard"); }

        if (PlayerPrefs.HasKey("MotherBoard"))
        { MotherBoardString = PlayerPrefs.GetString("MotherBoard"); }

        if (PlayerPrefs.HasKey("PowerBlock"))
        { PowerBlockString = PlayerPrefs.GetString("PowerBlock"); }

        if (PlayerPrefs.HasKey("RAM"))
        { RAMString = PlayerPrefs.GetString("RAM"); }

        if (PlayerPrefs.HasKey("Cooler"))
        { CoolerString = PlayerPrefs.GetString("Cooler"); }

        if (PlayerPrefs.HasKey("Data"))
        { DataString = PlayerPrefs.GetString("Data"); }

        if (PlayerPrefs.HasKey("Case"))
        { CaseString = PlayerPrefs.GetString("Case"); }

        if (PlayerPrefs.HasKey("RichHeisen"))
        { RichHeisen = PlayerPrefs.GetInt("RichHeisen"); }
    }

    /// <summary>
    /// Buys the top CPU for 300. The branch order matters: an owned slot shows the
    /// already-purchased message even when money is also short, and the money message appears only
    /// for an empty slot. For example, Money 250 with an empty CPU slot fails both earlier tests
    /// and shows the not-enough-money toast, leaving Money unchanged.
    /// </summary>
    public void CPU_High()
    {
        if (CPUString == string.Empty && Money >= 300)
        {
            // The fields change first, then each value is written to PlayerPrefs and flushed by
            // Save, so the purchase outlasts a scene change.
            Money = Money - 300;
            SellMoney = SellMoney + 300;
            RichHeisen += 1;
            PlayerPrefs.SetInt("RichHeisen", RichHeisen);
            PlayerPrefs.SetString("CPU", "High");
            CPUString = "High";
            PlayerPrefs.SetInt("Money", Money);
            PlayerPrefs.SetInt("SellMoney", SellMoney);
            PlayerPrefs.Save();
        }

        else if (CPUString != string.Empty)
        {
            // Setting Go starts the slide-up in ToastManagerV1.Update, and the text is set in the
            // same call, so the toast rises showing this message.
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyComponentString;
        }

        else if (Money < 300)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticNotMoneyString;
        }
    }

    /// <summary>
    /// Runs the same checks as CPU_High with a price of 200, but this grade does not add to
    /// RichHeisen.
    /// </summary>
    public void CPU_Middle()
    {
        if (CPUString == string.Empty && Money >= 200)
        {
            Money = Money - 200;
            SellMoney = SellMoney + 200;
            PlayerPrefs.SetString("CPU", "Middle");
            CPUString = "Middle";
            PlayerPrefs.SetInt("Money", Money);
            PlayerPrefs.SetInt("SellMoney", SellMoney);
            PlayerPrefs.Save();
        }

        else if (CPUString != string.Empty)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyComponentString;
        }

        else if (Money < 200)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticNotMoneyString;
        }
    }

    /// <summary>
    /// Buys the top video card at 500, the highest price in this class, and counts it toward
    /// RichHeisen. For example, Money 600 becomes 100 and SellMoney grows by 500.
    /// </summary>
    public void VideoCard_High()
    {
        if (VideoCardString == string.Empty && Money >= 500)
        {
            Money = Money - 500;
            SellMoney = SellMoney + 500;
            RichHeisen += 1;
            PlayerPrefs.SetInt("RichHeisen", RichHeisen);
            PlayerPrefs.SetString("VideoCard", "High");
            VideoCardString = "High";
            PlayerPrefs.SetInt("Money", Money);
            PlayerPrefs.SetInt("SellMoney", SellMoney);
            PlayerPrefs.Save();
        }

        else if (VideoCardString != string.Empty)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyComponentString;
        }

        else if (Money < 500)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticNotMoneyString;
        }
    }

    /// <summary>
    /// Buys the video card at 250, without a RichHeisen increment.
    /// </summary>
    public void VideoCard_Middle()
    {
        if (VideoCardString == string.Empty && Money >= 250)
        {
            Money = Money - 250;
            SellMoney = SellMoney + 250;
            PlayerPrefs.SetString("VideoCard", "Middle");
            VideoCardString = "Middle";
            PlayerPrefs.SetInt("Money", Money);
            PlayerPrefs.SetInt("SellMoney", SellMoney);
            PlayerPrefs.Save();
        }

        else if (VideoCardString != string.Empty)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyComponentString;
        }

        else if (Money < 250)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticNotMoneyString;
        }
    }

    /// <summary>
    /// Buys the top motherboard at 280, and counts it toward RichHeisen.
    /// </summary>
    public void MotherBoard_High()
    {
        if (MotherBoardString == string.Empty && Money >= 280)
        {
            Money = Money - 280;
            SellMoney = SellMoney + 280;
            RichHeisen += 1;
            PlayerPrefs.SetInt("RichHeisen", RichHeisen);
            PlayerPrefs.SetString("MotherBoard", "High");
            MotherBoardString = "High";
            PlayerPrefs.SetInt("Money", Money);
            PlayerPrefs.SetInt("SellMoney", SellMoney);
            PlayerPrefs.Save();
        }

        else if (MotherBoardString != string.Empty)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyComponentString;
        }

        else if (Money < 280)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticNotMoneyString;
        }
    }

    /// <summary>
    /// Buys the case at 30; unlike CPU_Middle and VideoCard_Middle, this Middle grade counts toward
    /// RichHeisen.
    /// </summary>
    public void Case_Middle()
    {
        if (CaseString == string.Empty && Money >= 30)
        {
            Money = Money - 30;
            SellMoney = SellMoney + 30;
            RichHeisen += 1;
            PlayerPrefs.SetInt("RichHeisen", RichHeisen);
            // These writes come in a different order from the CPU methods, but Save below flushes
            // them all together.
            PlayerPrefs.SetInt("SellMoney", SellMoney);
            PlayerPrefs.SetString("Case", "Middle");
            CaseString = "Middle";
            PlayerPrefs.SetInt("Money", Money);
            PlayerPrefs.Save();
        }

        else if (CaseString != string.Empty)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyComponentString;
        }

        else if (Money < 30)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticNotMoneyString;
        }
    }

    /// <summary>
    /// Buys RAM at 45, and counts it toward RichHeisen.
    /// </summary>
    public void RAM_Middle()
    {
        if (RAMString == string.Empty && Money >= 45)
        {
            Money = Money - 45;
            SellMoney = SellMoney + 45;
            RichHeisen += 1;
            PlayerPrefs.SetInt("RichHeisen", RichHeisen);
            PlayerPrefs.SetInt("SellMoney", SellMoney);
            PlayerPrefs.SetString("RAM", "Middle");
            RAMString = "Middle";
            PlayerPrefs.SetInt("Money", Money);
            PlayerPrefs.Save();
        }

        else if (RAMString != string.Empty)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyComponentString;
        }

        else if (Money < 45)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticNotMoneyString;
        }
    }

    /// <summary>
    /// Buys the power block at 20, the cheapest part. It stores "300Watt" rather than a grade name
    /// and leaves RichHeisen unchanged.
    /// </summary>
    public void PowerBlock_300Watt()
    {
        if (PowerBlockString == string.Empty && Money >= 20)
        {
            Money = Money - 20;
            SellMoney = SellMoney + 20;
            PlayerPrefs.SetInt("SellMoney", SellMoney);
            PlayerPrefs.SetString("PowerBlock", "300Watt");
            PowerBlockString = "300Watt";
            PlayerPrefs.SetInt("Money", Money);
            PlayerPrefs.Save();
        }

        else if (PowerBlockString != string.Empty)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyComponentString;
        }

        else if (Money < 20)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticNotMoneyString;
        }
    }

    /// <summary>
    /// Buys the cooler at 30, and counts it toward RichHeisen.
    /// </summary>
    public void Cooler_High()
    {
        if (CoolerString == string.Empty && Money >= 30)
        {
            Money = Money - 30;
            SellMoney = SellMoney + 30;
            RichHeisen += 1;
            PlayerPrefs.SetInt("RichHeisen", RichHeisen);
            PlayerPrefs.SetInt("SellMoney", SellMoney);
            PlayerPrefs.SetString("Cooler", "High");
            CoolerString = "High";
            PlayerPrefs.SetInt("Money", Money);
            PlayerPrefs.Save();
        }

        else if (CoolerString != string.Empty)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyComponentString;
        }

        else if (Money < 30)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticNotMoneyString;
        }
    }

    /// <summary>
    /// Buys the Data slot at 45, and counts it toward RichHeisen.
    /// </summary>
    public void Data_High()
    {
        if (DataString == string.Empty && Money >= 45)
        {
            Money = Money - 45;
            SellMoney = SellMoney + 45;
            RichHeisen += 1;
            PlayerPrefs.SetInt("RichHeisen", RichHeisen);
            PlayerPrefs.SetInt("SellMoney", SellMoney);
            PlayerPrefs.SetString("Data", "High");
            DataString = "High";
            PlayerPrefs.SetInt("Money", Money);
            PlayerPrefs.Save();
        }

        else if (DataString != string.Empty)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyComponentString;
        }

        else if (Money < 45)
        {
            ToastManagerV1.Go = true;
            ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticNotMoneyString;
        }
    }
}
