/*
 * Drives a PC-assembly screen. Start reads the money and the part bought for each slot from
 * PlayerPrefs, writes defaults for any missing key, and puts each part's sprite on its loose-part
 * image. Each Click method installs one part once the case is present and, for every part but the
 * motherboard, the motherboard is installed. Installing marks the slot "Used", shows the part in
 * the assembled view and increments Step. FixedUpdate blanks assembled images whose slot is not
 * "Used" and, when Step reaches 7, shows the cap and schedules Complete, which pays out, empties
 * every slot and saves. The rest handles the rating stars and the delayed menu buttons.
 */
using System;
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ControllerV2 : MonoBehaviour {
	/// <summary>
	/// Read from the "RichHeisen" key in Start (default 0) and compared with 7 in FixedUpdate; this
	/// class never assigns it after Start.
	/// </summary>
	int RichHeisen;
	int Money;
	/// <summary>
	/// Number of parts installed this round. Seven Click methods each add 1, so 7 means every slot
	/// except the case is filled. Start and Complete reset it to 0.
	/// </summary>
	int Step;
	/// <summary>
	/// Extra payout added to Money by Complete together with the fixed 50, then reset to 0 in
	/// memory and in PlayerPrefs.
	/// </summary>
	int SellMoney;
	int PowerPoints;
	
	public GameObject RateMenu;
	
	/// <summary>
	/// Delay in seconds before the Press methods run their target. It is static, so every instance
	/// shares one value and other code can change it.
	/// </summary>
	public static float TimeReaction = 0.37f;
	
	public Sprite GoodStar;
	public Sprite BadStar;
	
	/// <summary>
	/// Slot state strings. Empty means nothing bought. A grade such as "High", "Middle", "Low" or,
	/// for the power block, "300Watt" means bought. "Used" means installed this round, and it is
	/// only ever set in memory, never written to PlayerPrefs.
	/// </summary>
	string CPUString;
	string VideoCardString;
	string MotherBoardString;
	string RAMString;
	string DataString;
	string PowerBlockString;
	string CoolerString;
	string CaseString;
	
	/// <summary>
	/// Blank sprite used for empty slots and for assembled images of parts not yet installed.
	/// </summary>
	public Sprite ZeroTexture;
	
	public Sprite CPUHigh;
	public Sprite CPUMiddle;
	public Sprite CPULow;
	
	
	public Sprite VideoCardHigh;
	public Sprite VideoCardHighSide;
	public Sprite VideoCardMiddle;
	public Sprite VideoCardMiddleSide;
	public Sprite VideoCardLow;
	public Sprite VideoCardLowSide;
	
	public Sprite MotherBoardHigh;
	public Sprite Power300Watt;
	public Sprite RAMHigh;
	public Sprite RAMMiddle;
	public Sprite DataHigh;
	public Sprite CaseMiddleUp;
	public Sprite CaseMiddleDown;
	public Sprite Cap;
	public Sprite CoolerHigh;
	
	/// <summary>
	/// Sprites chosen in Start from the slot strings. The Click methods reuse them to show the
	/// installed part.
	/// </summary>
	private Sprite CPU;
	private Sprite VideoCard;
	private Sprite VideoCardSide;
	private Sprite MotherBoard;
	private Sprite RAM;
	private Sprite Data;
	private Sprite PowerBlock;
	private Sprite Cooler;
	private Sprite CaseUp;
	private Sprite CaseDown;
	
	/// <summary>
	/// Loose-part images, destroyed when their part is installed. The New fields below are the
	/// matching images inside the assembled case.
	/// </summary>
	public GameObject VideoCardObject;
	public GameObject CPUObject;
	public GameObject MotherBoardObject;
	public GameObject PowerBlockObject;
	public GameObject RAMObject;
	public GameObject CoolerObject;
	public GameObject DataObject;
	public GameObject NewCPUObject;
	public GameObject NewVideoCardObject;
	public GameObject NewMotherBoardObject;
	public GameObject NewPowerBlockObject;
	public GameObject NewRAMObject;
	public GameObject NewCoolerObject;
	public GameObject NewDataObject;
	
	
	
	public void Start() 
	{
		// Activates the Play Games platform before the Social calls below so that they route
		// through it.
		PlayGamesPlatform.Activate ();
		
		// Authentication completes asynchronously, and the achievement is reported only on
		// success.
		Social.localUser.Authenticate((bool success) => {
			if (success) 
			{
				Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_1", 100.0f, (bool OpenSuccess) => {});
			}
		});
		
		#region Money
		// A missing key is written with its default so later reads find it. A first run starts
		// with 2000.
		if(PlayerPrefs.HasKey("Money"))
			Money = PlayerPrefs.GetInt("Money");
		else
		{
			Money = 2000;
			PlayerPrefs.SetInt("Money",2000);
		}
		#endregion
		
		#region RichHeisen
		if(PlayerPrefs.HasKey("RichHeisen"))
			RichHeisen = PlayerPrefs.GetInt("RichHeisen");
		else
		{
			RichHeisen = 0;
			PlayerPrefs.SetInt("RichHeisen",0);
		}
		#endregion
		
		#region SellMoney
		if(PlayerPrefs.HasKey("SellMoney"))
			SellMoney = PlayerPrefs.GetInt("SellMoney");
		else
		{
			SellMoney = 0;
			PlayerPrefs.SetInt("SellMoney",0);
		}
		#endregion
		
		#region Base
		// The same load-or-default pattern repeats for each slot, with an empty string meaning no
		// part.
		if(PlayerPrefs.HasKey("CPU"))
			CPUString = PlayerPrefs.GetString("CPU");
		else
		{
			CPUString = String.Empty;
			PlayerPrefs.SetString("CPU",String.Empty);
		}
		
		#region
		if(PlayerPrefs.HasKey("VideoCard"))
			VideoCardString = PlayerPrefs.GetString("VideoCard");
		else
		{
			VideoCardString = String.Empty;
			PlayerPrefs.SetString("VideoCard",String.Empty);
		}
		#endregion
		
		#region
		if(PlayerPrefs.HasKey("MotherBoard"))
			MotherBoardString = PlayerPrefs.GetString("MotherBoard");
		else
		{
			MotherBoardString = String.Empty;
			PlayerPrefs.SetString("MotherBoard",String.Empty);
		}
		#endregion
		
		#region
		if(PlayerPrefs.HasKey("PowerBlock"))
			PowerBlockString = PlayerPrefs.GetString("PowerBlock");
		else
		{
			PowerBlockString = String.Empty;
			PlayerPrefs.SetString("PowerBlock",String.Empty);
		}
		#endregion
		
		#region
		if(PlayerPrefs.HasKey("RAM"))
			RAMString = PlayerPrefs.GetString("RAM");
		else
		{
			RAMString = String.Empty;
			PlayerPrefs.SetString("RAM",String.Empty);
		}
		#endregion
		
		#region
		if(PlayerPrefs.HasKey("Cooler"))
			CoolerString = PlayerPrefs.GetString("Cooler");
		else
		{
			CoolerString = String.Empty;
			PlayerPrefs.SetString("Cooler",String.Empty);
		}
		#endregion
		
		#region
		if(PlayerPrefs.HasKey("Data"))
			DataString = PlayerPrefs.GetString("Data");
		else
		{
			DataString = String.Empty;
			PlayerPrefs.SetString("Data",String.Empty);
		}
		#endregion
		
		#region
		if(PlayerPrefs.HasKey("Case"))
			CaseString = PlayerPrefs.GetString("Case");
		else
		{
			CaseString = String.Empty;
			PlayerPrefs.SetString("Case",String.Empty);
		}
		#endregion
		
		// A single Save flushes all defaults written above.
		PlayerPrefs.Save();
		#endregion
		
		#region CPU
		// Independent checks. A stored value other than the three grades or empty leaves CPU
		// unassigned, and the image then gets whatever the field holds.
		if(CPUString == "High")
			CPU = CPUHigh;
		
		if(CPUString == "Middle")
			CPU = CPUMiddle;
		
		if(CPUString == "Low")
			CPU = CPULow;
		
		if(CPUString == String.Empty)
			CPU = ZeroTexture;
		
		CPUObject.GetComponent<Image>().sprite = CPU;
		#endregion
		
		#region VideoCard
		// The video card gets two sprites: the front one for the loose image now, and the side one
		// for the assembled view after install.
		if(VideoCardString == "High")
		{
			VideoCard = VideoCardHigh;
			VideoCardSide = VideoCardHighSide;
		}
		else if(VideoCardString == "Middle")
		{
			VideoCard = VideoCardMiddle;
			VideoCardSide = VideoCardMiddleSide;
		}
		else if(VideoCardString == "Low")
		{
			VideoCard = VideoCardLow;
			VideoCardSide = VideoCardLowSide;
		}
		else if(VideoCardString == String.Empty)
		{
			VideoCard = ZeroTexture;
			VideoCardSide = ZeroTexture;
		}
		
		VideoCardObject.GetComponent<Image>().sprite = VideoCard;
		#endregion
		
		#region MotherBoard
		// Only "High" and empty are recognised for the motherboard; any other value leaves the
		// sprite unassigned.
		if(MotherBoardString == "High")
			MotherBoard = MotherBoardHigh;
		else if(MotherBoardString == String.Empty)
			MotherBoard = ZeroTexture;
		
		MotherBoardObject.GetComponent<Image>().sprite = MotherBoard;
		#endregion
		
		#region PowerBlock
		// The power block recognises only "300Watt" and empty.
		if(PowerBlockString == "300Watt")
			PowerBlock = Power300Watt;
		else if(PowerBlockString == String.Empty)
			PowerBlock = ZeroTexture;
		
		PowerBlockObject.GetComponent<Image>().sprite = PowerBlock;
		#endregion
		
		#region RAM
		if(RAMString == "High")
			RAM = RAMHigh;
		else if(RAMString == "Middle")
			RAM = RAMMiddle;
		else if(RAMString == String.Empty)
			RAM = ZeroTexture;
		
		RAMObject.GetComponent<Image>().sprite = RAM;
		#endregion
		
		#region Data
		if(DataString == "High")
			Data = DataHigh;
		else if(DataString == String.Empty)
			Data = ZeroTexture;
			
		DataObject.GetComponent<Image>().sprite = Data;
		#endregion
		
		#region CaseString
		// Only empty and "Middle" are handled for the case. The two halves are looked up by scene
		// object name, and GameObject.Find returns null if no active object has that name.
		if(CaseString == String.Empty)
		{
			CaseUp = ZeroTexture;
			CaseDown = ZeroTexture;
		}
		else if(CaseString == "Middle")
		{
			CaseUp = CaseMiddleUp;
			CaseDown = CaseMiddleDown;
		}	
		
		GameObject.Find("Case_Up").GetComponent<Image>().sprite = CaseUp;
		GameObject.Find("Case_Down").GetComponent<Image>().sprite = CaseDown;
		#endregion
		
		#region Cooler
		if(CoolerString == "High")
			Cooler = CoolerHigh;
		else if(CoolerString == String.Empty)
			Cooler = ZeroTexture;
		
		CoolerObject.GetComponent<Image>().sprite = Cooler;
		#endregion
		
		#region Money
		// For example, with 2000 the label reads "You have 2000$".
		GameObject.Find("MoneyField").GetComponent<Text>().text = "You have " + Money.ToString() + "$";
		#endregion
		
		Step = 0;
		
		// The cap stays blank until FixedUpdate sees Step reach 7.
		GameObject.Find("Case_Cap").GetComponent<Image>().sprite = ZeroTexture;
	}
	
	/// <summary>
	/// Finishes a round. With Money 2000 and SellMoney 300 the new balance is 2000 + 300 + 50 =
	/// 2350. It then clears all slots and persists everything.
	/// </summary>
	private void Complete()
	{
		// Resetting Step stops FixedUpdate from scheduling Complete again.
		Step = 0;
		Money = Money + SellMoney + 50;
		SellMoney = 0;
		
		// With every slot empty, FixedUpdate blanks all assembled images on the next physics step.
		CPUString = String.Empty;
		VideoCardString = String.Empty;
		RAMString = String.Empty;
		CoolerString = String.Empty;
		DataString = String.Empty;
		CaseString = String.Empty;
		PowerBlockString = String.Empty;
		MotherBoardString = String.Empty;
		
		PlayerPrefs.SetInt("Money",Money);
		PlayerPrefs.SetString("CPU",String.Empty);
		PlayerPrefs.SetString("VideoCard",String.Empty);
		PlayerPrefs.SetString("RAM",String.Empty);
		PlayerPrefs.SetString("Cooler",String.Empty);
		PlayerPrefs.SetString("Data",String.Empty);
		PlayerPrefs.SetString("Case",String.Empty);
		PlayerPrefs.SetString("PowerBlock",String.Empty);
		PlayerPrefs.SetString("MotherBoard",String.Empty);
		PlayerPrefs.SetInt("SellMoney",0);
		PlayerPrefs.Save();
		
		GameObject.Find("MoneyField").GetComponent<Text>().text = "You have " + Money.ToString() + "$";
		// Reported without checking whether the user is authenticated; the result callback ignores
		// success.
		Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_2", 100.0f, (bool success) => {});
	}
	
	public void FixedUpdate()
	{
		#region Step
		// FixedUpdate runs every physics step. Without the IsInvoking check, Complete would be
		// queued again on every step of the 3-second wait and would pay out several times.
		if(Step == 7 && !this.IsInvoking("Complete"))
		{
			GameObject.Find("Case_Cap").GetComponent<Image>().sprite = Cap;
			this.Invoke("Complete",3f);
		}
		#endregion

		#region PowerBlock
		// Runs every physics step. An assembled image stays blank until its slot becomes "Used";
		// the Click method has then set its sprite, and this stops overwriting it.
		if(MotherBoardString != "Used")
			NewMotherBoardObject.GetComponent<Image>().sprite = ZeroTexture;
		
		if(PowerBlockString != "Used")
			NewPowerBlockObject.GetComponent<Image>().sprite = ZeroTexture;
		
		#endregion
		
		#region New
		if(VideoCardString != "Used")
			NewVideoCardObject.GetComponent<Image>().sprite = ZeroTexture;
		
		if(CPUString != "Used")
			NewCPUObject.GetComponent<Image>().sprite = ZeroTexture;
		
		if(RAMString != "Used")
			NewRAMObject.GetComponent<Image>().sprite = ZeroTexture;
		
		if(DataString != "Used")
			NewDataObject.GetComponent<Image>().sprite = ZeroTexture;
		
		if(CoolerString != "Used")
			NewCoolerObject.GetComponent<Image>().sprite = ZeroTexture;
		#endregion
		
		#region RichHeisen
		// This holds on every physics step while RichHeisen is 7, so the achievement is reported
		// repeatedly, not once.
		if(RichHeisen == 7)
			Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_3", 100.0f, (bool OpenSuccess) => {});
		#endregion
		
	}
	
	
	
	
	
	#region Install
	/// <summary>
	/// Install pattern shared by the Click methods. The first branch needs a case, an installed
	/// motherboard and a bought part. If the case and motherboard are ready but the part was never
	/// bought, no branch matches and nothing is shown.
	/// </summary>
	public void ClickCPU()
	{
		if(CaseString != String.Empty && MotherBoardString == "Used" && CPUString != String.Empty)
		{
			// The slot becomes "Used" before the loose image is destroyed. CPUObject is then gone,
			// so later code must not touch it.
			CPUString = "Used";
			NewCPUObject.GetComponent<Image>().sprite = CPU;
			Step++;
			Destroy(CPUObject);
		}
		else if(CaseString == String.Empty)
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyCase;
		}
		else if(MotherBoardString != "Used")
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyMotherBoard;
		}
	}
	
	public void ClickVideoCard()
	{
		if(CaseString != String.Empty && MotherBoardString == "Used" && VideoCardString != String.Empty)
		{
			VideoCardString = "Used";
			// Shows the side sprite chosen in Start, not the front one used for the loose image.
			NewVideoCardObject.GetComponent<Image>().sprite = VideoCardSide;
			Step++;
			Destroy(VideoCardObject);
		}
		else if(CaseString == String.Empty)
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyCase;
		}
		else if(MotherBoardString != "Used")
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyMotherBoard;
		}
	}
		
	/// <summary>
	/// The motherboard needs only a case. Its "Used" state is what unlocks every other install, so
	/// it must go in first.
	/// </summary>
	public void ClickMotherBoard()
	{
		if(CaseString != String.Empty && MotherBoardString != String.Empty)
		{
			MotherBoardString = "Used";
			NewMotherBoardObject.GetComponent<Image>().sprite = MotherBoard;
			Step++;
			Destroy(MotherBoardObject);
		}
		else if(CaseString == String.Empty)
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyCase;
		}
	}
	
	public void ClickRAM()
	{
		if(CaseString != String.Empty && MotherBoardString == "Used" && RAMString != String.Empty)
		{
			RAMString = "Used";
			NewRAMObject.GetComponent<Image>().sprite = RAM;
			Step++;
			Destroy(RAMObject);
		}
		else if(CaseString == String.Empty)
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyCase;
		}
		else if(MotherBoardString != "Used")
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyMotherBoard;
		}
	}
	
	public void ClickData()
	{
		if(CaseString != String.Empty && MotherBoardString == "Used" && DataString != String.Empty)
		{
			DataString = "Used";
			NewDataObject.GetComponent<Image>().sprite = Data;
			Step++;
			Destroy(DataObject);
		}
		else if(CaseString == String.Empty)
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyCase;
		}
		else if(MotherBoardString != "Used")
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyMotherBoard;
		}
	}
	
	public void ClickCooler()
	{
		// The cooler also needs the CPU installed. Messages are checked in order (case,
		// motherboard, CPU), so only the first missing requirement is reported.
		if(CaseString != String.Empty && MotherBoardString == "Used" && CoolerString != String.Empty && CPUString == "Used")
		{
			CoolerString = "Used";
			NewCoolerObject.GetComponent<Image>().sprite = Cooler;
			Step++;
			Destroy(CoolerObject);
		}
		else if(CaseString == String.Empty)
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyCase;
		}
		else if(MotherBoardString != "Used")
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyMotherBoard;
		}
		else if(CPUString != "Used")
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticInstallCPU;
		}
	}
	
	public void ClickPowerBlock()
	{
		if(CaseString != String.Empty && MotherBoardString == "Used" && PowerBlockString != String.Empty)
		{
			PowerBlockString = "Used";
			NewPowerBlockObject.GetComponent<Image>().sprite = PowerBlock;
			Step++;
			Destroy(PowerBlockObject);
		}
		else if(CaseString == String.Empty)
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyCase;
		}
		else if(MotherBoardString != "Used")
		{
			ToastManagerV1.Go = true;
			ToastManagerV1.ToasterText.GetComponent<Text>().text = ToastManagerV1.staticBuyMotherBoard;
		}
	}
	#endregion
	
	#region RateUs
	/// <summary>
	/// Each star method fills the first N stars with GoodStar and the rest with BadStar. For
	/// example, three stars gives Good, Good, Good, Bad, Bad. The stars are found by object name on
	/// every call.
	/// </summary>
	public void ClickOneStar()
	{
		GameObject.Find("OneStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("TwoStar").GetComponent<Image>().sprite = BadStar;
		GameObject.Find("ThreeStar").GetComponent<Image>().sprite = BadStar;
		GameObject.Find("FourStar").GetComponent<Image>().sprite = BadStar;
		GameObject.Find("FiveStar").GetComponent<Image>().sprite = BadStar;
	}
	
	public void ClickTwoStar()
	{
		GameObject.Find("OneStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("TwoStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("ThreeStar").GetComponent<Image>().sprite = BadStar;
		GameObject.Find("FourStar").GetComponent<Image>().sprite = BadStar;
		GameObject.Find("FiveStar").GetComponent<Image>().sprite = BadStar;
	}
	
	public void ClickThreeStar()
	{
		GameObject.Find("OneStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("TwoStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("ThreeStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("FourStar").GetComponent<Image>().sprite = BadStar;
		GameObject.Find("FiveStar").GetComponent<Image>().sprite = BadStar;
	}
	
	public void ClickFourStar()
	{
		GameObject.Find("OneStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("TwoStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("ThreeStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("FourStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("FiveStar").GetComponent<Image>().sprite = BadStar;
	}
	
	public void ClickFiveStar()
	{
		GameObject.Find("OneStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("TwoStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("ThreeStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("FourStar").GetComponent<Image>().sprite = GoodStar;
		GameObject.Find("FiveStar").GetComponent<Image>().sprite = GoodStar;
	}
	#endregion
	
	#region TimeReactionButtons
	/// <summary>
	/// Invoke looks up the target method by its name string at run time, so renaming any private
	/// method below needs the matching string changed too.
	/// </summary>
	public void PressButtonMarket()
	{
		this.Invoke("Market",TimeReaction);
	}
	
	public void PressButtonAchievments()
	{
		this.Invoke("Achievments",TimeReaction);
	}
	
	public void PressButtonRateUs()
	{
		this.Invoke("RateUs",TimeReaction);
	}
	
	public void PressButtonRateOnMenu()
	{
		this.Invoke("RateOnMenu",TimeReaction);
	}
	
	public void PressButtonNoThanks()
	{
		this.Invoke("NoThanks",TimeReaction);
	}
	#endregion
	
	#region Invoked
	private void NoThanks()
	{
		// Hides the rating panel without recording anything.
		RateMenu.active = false;
	}
	
	private void Market()
	{
		// Loads the scene by name. The scene must be in the build settings for this to work.
		SceneManager.LoadScene("Market");
	}

	private void RateOnMenu()
	{
		// Reports an achievement, opens the store page and hides the rating panel.
		Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_4", 100.0f, (bool success) => {});
		Application.OpenURL("market://details?id=com.Renrotra.ComputerMaster");
		RateMenu.active = false;
	}
	
	private void RateUs()
	{
		RateMenu.active = true;
	}
	
	private void Achievments()
	{
		// Authentication runs again before the achievements UI is shown, and the UI opens only if
		// it succeeds.
		Social.localUser.Authenticate((bool success) => {
			if (success)
				Social.ShowAchievementsUI();
		});
	}
	#endregion
}
