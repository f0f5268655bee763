/*
 * Runs a panel of tiered one-time rewards. It reads progress counters from PlayerPrefs, fills a
 * progress slider and a count label for every tier, and then calls five refresh methods. Each
 * refresh method uses the counter and the tier's saved claim flag to decide whether that tier's
 * row and its marker object are shown. Each public claim method checks the same flag and
 * threshold, adds a fixed amount to the "jinBiZong" PlayerPrefs value, sets the flag to 1, calls
 * scenePlay.JinBiGX and reruns its group's refresh so the next tier's row can appear. A failed
 * claim shows weiManZuYaoqiu for half a second through Invoke.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every public GameObject, Slider and Text field below is read or written in Start and OnEnable
/// without a null check, so each one must be assigned on the component before it is first enabled,
/// or a NullReferenceException stops the refresh partway.
/// </summary>
public class ChengJiuXiTong : MonoBehaviour
{
	/// <summary>
	/// Resolved once in Awake and used only after a successful claim, to call JinBiGX once the new
	/// total has been written to PlayerPrefs.
	/// </summary>
	private scenePlay sceneplay;

	private int dengjirenwu;

	private int dengjiJueSe;

	private int dengjiJueSe1;

	/// <summary>
	/// Loaded from the "jueSeGeShu" key and compared against the JSGS tiers, whose targets are 1 to
	/// 5.
	/// </summary>
	private int jueseGeShu;

	/// <summary>
	/// Loaded from the "jiShaXiaoGuai" key; drives the JSXG tiers, whose targets are 100, 300, 500,
	/// 1000, 2000, 3000 and 10000.
	/// </summary>
	private int jishaXiaoGuai;

	/// <summary>
	/// Loaded from the "jiShaBOSS" key; drives the BOSS tiers, whose targets are 5, 20, 50, 100,
	/// 150 and 200, with claim flags stored under "JSBOSS" plus the target.
	/// </summary>
	private int jishaBOSS;

	/// <summary>
	/// Loaded from the "GCMoShiTongGuan" key (note the different spelling from the field); drives
	/// the GCTG tiers, whose targets are 1, 3, 5, 10 and 20.
	/// </summary>
	private int GCMoShiTG;

	private int jinbiCheng;

	/// <summary>
	/// Loaded from the "jiXianNanDu" key; drives the JXND tiers, whose targets are 2, 3, 5, 7 and
	/// 9.
	/// </summary>
	private int jixianNanDu;

	/// <summary>
	/// Activated by any claim method whose check fails and deactivated 0.5 seconds later by
	/// YaoQiuLK.
	/// </summary>
	public GameObject weiManZuYaoqiu;

	/// <summary>
	/// Cached copy of the "jinBiZong" key. Each claim method re-reads the key right before adding
	/// to it, so the copy loaded on enable is never the base for a sum.
	/// </summary>
	private int jinbiZong;

	/// <summary>
	/// Each tier has five references in this order: a slider set to counter divided by target, a
	/// label that switches between "领取" while the flag is 0 and "已领取" once it is not, a label that
	/// shows the raw counter, a marker object shown when the tier can be claimed, and the row
	/// object that is hidden once claimed.
	/// </summary>
	public Slider jSXG100Slider;

	public Text jSXG100LQText;

	public Text jSXG100Text;

	public GameObject hongdianXG100;

	public GameObject jSXG100;

	public Slider jSXG300Slider;

	public Text jSXG300LQText;

	public Text jSXG300Text;

	public GameObject hongdianXG300;

	public GameObject jSXG300;

	public Slider jSXG500Slider;

	public Text jSXG500LQText;

	public Text jSXG500Text;

	public GameObject hongdianXG500;

	public GameObject jSXG500;

	public Slider jSXG1000Slider;

	public Text jSXG1000LQText;

	public Text jSXG1000Text;

	public GameObject hongdianXG1000;

	public GameObject jSXG1000;

	public Slider jSXG2000Slider;

	public Text jSXG2000LQText;

	public Text jSXG2000Text;

	public GameObject hongdianXG2000;

	public GameObject jSXG2000;

	public Slider jSXG3000Slider;

	public Text jSXG3000LQText;

	public Text jSXG3000Text;

	public GameObject hongdianXG3000;

	public GameObject jSXG3000;

	public Slider jSXG10000Slider;

	public Text jSXG10000LQText;

	public Text jSXG10000Text;

	public GameObject hongdianXG10000;

	public GameObject jSXG10000;

	/// <summary>
	/// The BOSS tiers use the same five-reference layout, compare against jishaBOSS, and store
	/// their flags under "JSBOSS5" through "JSBOSS200".
	/// </summary>
	public Slider BOSS5Slider;

	public Text BOSS5LQText;

	public Text BOSS5Text;

	public GameObject hongdianBOSS5;

	public GameObject jSBOSS5;

	public Slider BOSS20Slider;

	public Text BOSS20LQText;

	public Text BOSS20Text;

	public GameObject hongdianBOSS20;

	public GameObject jSBOSS20;

	public Slider BOSS50Slider;

	public Text BOSS50LQText;

	public Text BOSS50Text;

	public GameObject hongdianBOSS50;

	public GameObject jSBOSS50;

	public Slider BOSS100Slider;

	public Text BOSS100LQText;

	public Text BOSS100Text;

	public GameObject hongdianBOSS100;

	public GameObject jSBOSS100;

	public Slider BOSS150Slider;

	public Text BOSS150LQText;

	public Text BOSS150Text;

	public GameObject hongdianBOSS150;

	public GameObject jSBOSS150;

	public Slider BOSS200Slider;

	public Text BOSS200LQText;

	public Text BOSS200Text;

	public GameObject hongdianBOSS200;

	public GameObject jSBOSS200;

	/// <summary>
	/// The JSGS tiers use the same layout, compare against jueseGeShu, and store their flags under
	/// "JSGS1" through "JSGS5".
	/// </summary>
	public Slider JSGS1Slider;

	public Text JSGS1LQText;

	public Text JSGS1Text;

	public GameObject hongdianJSGS1;

	public GameObject jSGS1;

	public Slider JSGS2Slider;

	public Text JSGS2LQText;

	public Text JSGS2Text;

	public GameObject hongdianJSGS2;

	public GameObject jSGS2;

	public Slider JSGS3Slider;

	public Text JSGS3LQText;

	public Text JSGS3Text;

	public GameObject hongdianJSGS3;

	public GameObject jSGS3;

	public Slider JSGS4Slider;

	public Text JSGS4LQText;

	public Text JSGS4Text;

	public GameObject hongdianJSGS4;

	public GameObject jSGS4;

	public Slider JSGS5Slider;

	public Text JSGS5LQText;

	public Text JSGS5Text;

	public GameObject hongdianJSGS5;

	public GameObject jSGS5;

	/// <summary>
	/// The GCTG tiers use the same layout, compare against GCMoShiTG, and store their flags under
	/// "GCTG1" through "GCTG20".
	/// </summary>
	public Slider GCTG1Slider;

	public Text GCTG1LQText;

	public Text GCTG1Text;

	public GameObject hongdianGCTG1;

	public GameObject gCTG1;

	public Slider GCTG3Slider;

	public Text GCTG3LQText;

	public Text GCTG3Text;

	public GameObject hongdianGCTG3;

	public GameObject gCTG3;

	public Slider GCTG5Slider;

	public Text GCTG5LQText;

	public Text GCTG5Text;

	public GameObject hongdianGCTG5;

	public GameObject gCTG5;

	public Slider GCTG10Slider;

	public Text GCTG10LQText;

	public Text GCTG10Text;

	public GameObject hongdianGCTG10;

	public GameObject gCTG10;

	public Slider GCTG20Slider;

	public Text GCTG20LQText;

	public Text GCTG20Text;

	public GameObject hongdianGCTG20;

	public GameObject gCTG20;

	/// <summary>
	/// The JXND tiers use the same layout, compare against jixianNanDu, and store their flags under
	/// "JXND2" through "JXND9".
	/// </summary>
	public Slider JXND2Slider;

	public Text JXND2LQText;

	public Text JXND2Text;

	public GameObject hongdianJXND2;

	public GameObject jXND2;

	public Slider JXND3Slider;

	public Text JXND3LQText;

	public Text JXND3Text;

	public GameObject hongdianJXND3;

	public GameObject jXND3;

	public Slider JXND5Slider;

	public Text JXND5LQText;

	public Text JXND5Text;

	public GameObject hongdianJXND5;

	public GameObject jXND5;

	public Slider JXND7Slider;

	public Text JXND7LQText;

	public Text JXND7Text;

	public GameObject hongdianJXND7;

	public GameObject jXND7;

	public Slider JXND9Slider;

	public Text JXND9LQText;

	public Text JXND9Text;

	public GameObject hongdianJXND9;

	public GameObject jXND9;

	/// <summary>
	/// Runs before Start and OnEnable handlers of this object. FindGameObjectWithTag returns null
	/// when no active object carries the tag, so the GetComponent call would then throw and
	/// sceneplay would stay unset.
	/// </summary>
	private void Awake()
	{
		sceneplay = GameObject.FindGameObjectWithTag("UICanvas").GetComponent<scenePlay>();
	}

	/// <summary>
	/// On the first activation Unity calls OnEnable before Start, so this same load-and-draw
	/// sequence runs twice in a row on the first show. Both passes read the same PlayerPrefs values
	/// and give the same result.
	/// </summary>
	private void Start()
	{
		print(998545);
		// PlayerPrefs.GetInt returns 0 for a key that was never written, so every counter starts
		// at 0 on a fresh install.
		dengjirenwu = PlayerPrefs.GetInt("dengJiRenWu");
		dengjiJueSe = PlayerPrefs.GetInt("dengJiJuese");
		dengjiJueSe1 = PlayerPrefs.GetInt("dengJiJuese1");
		jueseGeShu = PlayerPrefs.GetInt("jueSeGeShu");
		jishaXiaoGuai = PlayerPrefs.GetInt("jiShaXiaoGuai");
		jishaBOSS = PlayerPrefs.GetInt("jiShaBOSS");
		GCMoShiTG = PlayerPrefs.GetInt("GCMoShiTongGuan");
		jinbiZong = PlayerPrefs.GetInt("jinBiZong");
		jixianNanDu = PlayerPrefs.GetInt("jiXianNanDu");
		// Multiplying by 0.01 equals dividing by the tier target of 100. With jishaXiaoGuai at 250
		// this sets 2.5 on the 100 slider and about 0.833 on the 300 slider. Slider.value clamps
		// to the slider's minValue and maxValue, so with a 0 to 1 range a finished tier shows a
		// full bar instead of overflowing.
		jSXG100Slider.value = jishaXiaoGuai * 0.01f;
		// The label shows the raw counter, not the ratio, so it keeps rising past the target, for
		// example "250" on the 100 tier.
		jSXG100Text.text = string.Empty + jishaXiaoGuai;
		jSXG300Slider.value = jishaXiaoGuai / 300f;
		jSXG300Text.text = string.Empty + jishaXiaoGuai;
		jSXG500Slider.value = jishaXiaoGuai / 500f;
		jSXG500Text.text = string.Empty + jishaXiaoGuai;
		jSXG1000Slider.value = jishaXiaoGuai / 1000f;
		jSXG1000Text.text = string.Empty + jishaXiaoGuai;
		jSXG2000Slider.value = jishaXiaoGuai / 2000f;
		jSXG2000Text.text = string.Empty + jishaXiaoGuai;
		jSXG3000Slider.value = jishaXiaoGuai / 3000f;
		jSXG3000Text.text = string.Empty + jishaXiaoGuai;
		jSXG10000Slider.value = jishaXiaoGuai / 10000f;
		jSXG10000Text.text = string.Empty + jishaXiaoGuai;
		BOSS5Slider.value = jishaBOSS / 5f;
		BOSS5Text.text = string.Empty + jishaBOSS;
		BOSS20Slider.value = jishaBOSS / 20f;
		BOSS20Text.text = string.Empty + jishaBOSS;
		BOSS50Slider.value = jishaBOSS / 50f;
		BOSS50Text.text = string.Empty + jishaBOSS;
		BOSS100Slider.value = jishaBOSS / 100f;
		BOSS100Text.text = string.Empty + jishaBOSS;
		BOSS150Slider.value = jishaBOSS / 150f;
		BOSS150Text.text = string.Empty + jishaBOSS;
		BOSS200Slider.value = jishaBOSS / 200f;
		BOSS200Text.text = string.Empty + jishaBOSS;
		// The target here is 1, so the raw counter is used without dividing. A counter of 3 gives
		// 3, which the slider clamps to its maxValue.
		JSGS1Slider.value = jueseGeShu;
		JSGS1Text.text = string.Empty + jueseGeShu;
		JSGS2Slider.value = jueseGeShu / 2f;
		JSGS2Text.text = string.Empty + jueseGeShu;
		JSGS3Slider.value = jueseGeShu / 3f;
		JSGS3Text.text = string.Empty + jueseGeShu;
		JSGS4Slider.value = jueseGeShu / 4f;
		JSGS4Text.text = string.Empty + jueseGeShu;
		JSGS5Slider.value = jueseGeShu / 5f;
		JSGS5Text.text = string.Empty + jueseGeShu;
		// Target 1 again, so the raw counter is passed straight through, as with JSGS1Slider.
		GCTG1Slider.value = GCMoShiTG;
		GCTG1Text.text = string.Empty + GCMoShiTG;
		GCTG3Slider.value = GCMoShiTG / 3f;
		GCTG3Text.text = string.Empty + GCMoShiTG;
		GCTG5Slider.value = GCMoShiTG / 5f;
		GCTG5Text.text = string.Empty + GCMoShiTG;
		GCTG10Slider.value = GCMoShiTG / 10f;
		GCTG10Text.text = string.Empty + GCMoShiTG;
		GCTG20Slider.value = GCMoShiTG / 20f;
		GCTG20Text.text = string.Empty + GCMoShiTG;
		JXND2Slider.value = jixianNanDu / 2f;
		JXND2Text.text = string.Empty + jixianNanDu;
		JXND3Slider.value = jixianNanDu / 3f;
		JXND3Text.text = string.Empty + jixianNanDu;
		JXND5Slider.value = jixianNanDu / 5f;
		JXND5Text.text = string.Empty + jixianNanDu;
		JXND7Slider.value = jixianNanDu / 7f;
		JXND7Text.text = string.Empty + jixianNanDu;
		JXND9Slider.value = jixianNanDu / 9f;
		JXND9Text.text = string.Empty + jixianNanDu;
		// The five refresh calls touch separate fields and PlayerPrefs keys, so their order does
		// not matter. They must run after the counters above are loaded, because they read the
		// cached fields.
		JSXGLQGX();
		JSBOSSLQGX();
		JSGSLQGX();
		GCTGLQGX();
		JXNDLQGX();
	}

	/// <summary>
	/// Runs every time the panel is re-enabled, so counters changed elsewhere while it was hidden
	/// show up here. The counter fields are only reloaded here and in Start, so a claim made while
	/// the panel stays open is judged on the counters as of the last enable.
	/// </summary>
	private void OnEnable()
	{
		dengjirenwu = PlayerPrefs.GetInt("dengJiRenWu");
		dengjiJueSe = PlayerPrefs.GetInt("dengJiJuese");
		dengjiJueSe1 = PlayerPrefs.GetInt("dengJiJuese1");
		jueseGeShu = PlayerPrefs.GetInt("jueSeGeShu");
		jishaXiaoGuai = PlayerPrefs.GetInt("jiShaXiaoGuai");
		jishaBOSS = PlayerPrefs.GetInt("jiShaBOSS");
		GCMoShiTG = PlayerPrefs.GetInt("GCMoShiTongGuan");
		jinbiZong = PlayerPrefs.GetInt("jinBiZong");
		jixianNanDu = PlayerPrefs.GetInt("jiXianNanDu");
		jSXG100Slider.value = jishaXiaoGuai * 0.01f;
		jSXG100Text.text = string.Empty + jishaXiaoGuai;
		jSXG300Slider.value = jishaXiaoGuai / 300f;
		jSXG300Text.text = string.Empty + jishaXiaoGuai;
		jSXG500Slider.value = jishaXiaoGuai / 500f;
		jSXG500Text.text = string.Empty + jishaXiaoGuai;
		jSXG1000Slider.value = jishaXiaoGuai / 1000f;
		jSXG1000Text.text = string.Empty + jishaXiaoGuai;
		jSXG2000Slider.value = jishaXiaoGuai / 2000f;
		jSXG2000Text.text = string.Empty + jishaXiaoGuai;
		jSXG3000Slider.value = jishaXiaoGuai / 3000f;
		jSXG3000Text.text = string.Empty + jishaXiaoGuai;
		jSXG10000Slider.value = jishaXiaoGuai / 10000f;
		jSXG10000Text.text = string.Empty + jishaXiaoGuai;
		BOSS5Slider.value = jishaBOSS / 5f;
		BOSS5Text.text = string.Empty + jishaBOSS;
		BOSS20Slider.value = jishaBOSS / 20f;
		BOSS20Text.text = string.Empty + jishaBOSS;
		BOSS50Slider.value = jishaBOSS / 50f;
		BOSS50Text.text = string.Empty + jishaBOSS;
		BOSS100Slider.value = jishaBOSS / 100f;
		BOSS100Text.text = string.Empty + jishaBOSS;
		BOSS150Slider.value = jishaBOSS / 150f;
		BOSS150Text.text = string.Empty + jishaBOSS;
		BOSS200Slider.value = jishaBOSS / 200f;
		BOSS200Text.text = string.Empty + jishaBOSS;
		JSGS1Slider.value = jueseGeShu;
		JSGS1Text.text = string.Empty + jueseGeShu;
		JSGS2Slider.value = jueseGeShu / 2f;
		JSGS2Text.text = string.Empty + jueseGeShu;
		JSGS3Slider.value = jueseGeShu / 3f;
		JSGS3Text.text = string.Empty + jueseGeShu;
		JSGS4Slider.value = jueseGeShu / 4f;
		JSGS4Text.text = string.Empty + jueseGeShu;
		JSGS5Slider.value = jueseGeShu / 5f;
		JSGS5Text.text = string.Empty + jueseGeShu;
		GCTG1Slider.value = GCMoShiTG;
		GCTG1Text.text = string.Empty + GCMoShiTG;
		GCTG3Slider.value = GCMoShiTG / 3f;
		GCTG3Text.text = string.Empty + GCMoShiTG;
		GCTG5Slider.value = GCMoShiTG / 5f;
		GCTG5Text.text = string.Empty + GCMoShiTG;
		GCTG10Slider.value = GCMoShiTG / 10f;
		GCTG10Text.text = string.Empty + GCMoShiTG;
		GCTG20Slider.value = GCMoShiTG / 20f;
		GCTG20Text.text = string.Empty + GCMoShiTG;
		JXND2Slider.value = jixianNanDu / 2f;
		JXND2Text.text = string.Empty + jixianNanDu;
		JXND3Slider.value = jixianNanDu / 3f;
		JXND3Text.text = string.Empty + jixianNanDu;
		JXND5Slider.value = jixianNanDu / 5f;
		JXND5Text.text = string.Empty + jixianNanDu;
		JXND7Slider.value = jixianNanDu / 7f;
		JXND7Text.text = string.Empty + jixianNanDu;
		JXND9Slider.value = jixianNanDu / 9f;
		JXND9Text.text = string.Empty + jixianNanDu;
		JSXGLQGX();
		JSBOSSLQGX();
		JSGSLQGX();
		GCTGLQGX();
		JXNDLQGX();
	}

	/// <summary>
	/// For each JSXG tier in ascending order: if the flag is 0, the row is switched on when the
	/// previous tier is claimed and the counter has reached the previous target, and both the row
	/// and the marker are switched on when the counter reaches this tier's own target. If the flag
	/// is set, the row is hidden. For example, at 350 with only JSXG100 claimed, the 300 row and
	/// its marker are on, and the 500 row is left as it was because its predecessor is unclaimed
	/// and 350 is below 500.
	/// </summary>
	private void JSXGLQGX()
	{
		// A missing flag key reads as 0, so a tier that was never claimed counts as unclaimed.
		if (PlayerPrefs.GetInt("JSXG100") == 0)
		{
			// The first tier has no predecessor. Any non-negative counter passes this test, so the
			// row shows whenever the tier is unclaimed.
			if (jishaXiaoGuai >= 0)
			{
				jSXG100.SetActive(true);
			}
			// Nothing in this method turns a row or marker off while its tier is unclaimed. Those
			// objects keep whatever state they had before, which is why the claim methods hide the
			// marker themselves.
			if (jishaXiaoGuai >= 100)
			{
				jSXG100.SetActive(true);
				hongdianXG100.SetActive(true);
			}
			jSXG100LQText.text = "领取";
		}
		else
		{
			// Once claimed, the row is hidden regardless of the counter, so a tier disappears from
			// the list after it pays out.
			jSXG100LQText.text = "已领取";
			jSXG100.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSXG300") == 0)
		{
			// Reveals the next tier's row as soon as its predecessor has been claimed. A claim
			// already requires the counter to have reached the predecessor's target, so in
			// practice this shows the 300 row right after the 100 reward is taken, even with the
			// counter still below 300.
			if (jishaXiaoGuai >= 100 && PlayerPrefs.GetInt("JSXG100") != 0)
			{
				jSXG300.SetActive(true);
			}
			// This test does not depend on the predecessor. A counter of 600 with JSXG100 still
			// unclaimed turns on the 300 and 500 rows and markers, but not the 1000 row.
			if (jishaXiaoGuai >= 300)
			{
				jSXG300.SetActive(true);
				hongdianXG300.SetActive(true);
			}
			jSXG300LQText.text = "领取";
		}
		else
		{
			jSXG300LQText.text = "已领取";
			jSXG300.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSXG500") == 0)
		{
			if (jishaXiaoGuai >= 300 && PlayerPrefs.GetInt("JSXG300") != 0)
			{
				jSXG500.SetActive(true);
			}
			if (jishaXiaoGuai >= 500)
			{
				jSXG500.SetActive(true);
				hongdianXG500.SetActive(true);
			}
			jSXG500LQText.text = "领取";
		}
		else
		{
			jSXG500LQText.text = "已领取";
			jSXG500.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSXG1000") == 0)
		{
			if (jishaXiaoGuai >= 500 && PlayerPrefs.GetInt("JSXG500") != 0)
			{
				jSXG1000.SetActive(true);
			}
			if (jishaXiaoGuai >= 1000)
			{
				jSXG1000.SetActive(true);
				hongdianXG1000.SetActive(true);
			}
			jSXG1000LQText.text = "领取";
		}
		else
		{
			jSXG1000LQText.text = "已领取";
			jSXG1000.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSXG2000") == 0)
		{
			if (jishaXiaoGuai >= 1000 && PlayerPrefs.GetInt("JSXG1000") != 0)
			{
				jSXG2000.SetActive(true);
			}
			if (jishaXiaoGuai >= 2000)
			{
				jSXG2000.SetActive(true);
				hongdianXG2000.SetActive(true);
			}
			jSXG2000LQText.text = "领取";
		}
		else
		{
			jSXG2000LQText.text = "已领取";
			jSXG2000.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSXG3000") == 0)
		{
			if (jishaXiaoGuai >= 2000 && PlayerPrefs.GetInt("JSXG2000") != 0)
			{
				jSXG3000.SetActive(true);
			}
			if (jishaXiaoGuai >= 3000)
			{
				jSXG3000.SetActive(true);
				hongdianXG3000.SetActive(true);
			}
			jSXG3000LQText.text = "领取";
		}
		else
		{
			jSXG3000LQText.text = "已领取";
			jSXG3000.SetActive(false);
		}
		// The last tier's target is 10000, and its claim method pays 5000 rather than an amount
		// equal to the target.
		if (PlayerPrefs.GetInt("JSXG10000") == 0)
		{
			if (jishaXiaoGuai >= 3000 && PlayerPrefs.GetInt("JSXG3000") != 0)
			{
				jSXG10000.SetActive(true);
			}
			if (jishaXiaoGuai >= 10000)
			{
				jSXG10000.SetActive(true);
				hongdianXG10000.SetActive(true);
			}
			jSXG10000LQText.text = "领取";
		}
		else
		{
			jSXG10000LQText.text = "已领取";
			jSXG10000.SetActive(false);
		}
	}

	/// <summary>
	/// Applies the same row and marker rules as JSXGLQGX to jishaBOSS, with targets 5, 20, 50, 100,
	/// 150 and 200 and flags under "JSBOSS" plus the target. For example, at 25 kills with JSBOSS5
	/// claimed, the 20 row and marker show and the 50 row waits for JSBOSS20.
	/// </summary>
	private void JSBOSSLQGX()
	{
		if (PlayerPrefs.GetInt("JSBOSS5") == 0)
		{
			if (jishaBOSS >= 0)
			{
				jSBOSS5.SetActive(true);
			}
			if (jishaBOSS >= 5)
			{
				jSBOSS5.SetActive(true);
				hongdianBOSS5.SetActive(true);
			}
			BOSS5LQText.text = "领取";
		}
		else
		{
			BOSS5LQText.text = "已领取";
			jSBOSS5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSBOSS20") == 0)
		{
			if (jishaBOSS >= 5 && PlayerPrefs.GetInt("JSBOSS5") != 0)
			{
				jSBOSS20.SetActive(true);
			}
			if (jishaBOSS >= 20)
			{
				jSBOSS20.SetActive(true);
				hongdianBOSS20.SetActive(true);
			}
			BOSS20LQText.text = "领取";
		}
		else
		{
			BOSS20LQText.text = "已领取";
			jSBOSS20.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSBOSS50") == 0)
		{
			if (jishaBOSS >= 20 && PlayerPrefs.GetInt("JSBOSS20") != 0)
			{
				jSBOSS50.SetActive(true);
			}
			if (jishaBOSS >= 50)
			{
				jSBOSS50.SetActive(true);
				hongdianBOSS50.SetActive(true);
			}
			BOSS50LQText.text = "领取";
		}
		else
		{
			BOSS50LQText.text = "已领取";
			jSBOSS50.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSBOSS100") == 0)
		{
			if (jishaBOSS >= 50 && PlayerPrefs.GetInt("JSBOSS50") != 0)
			{
				jSBOSS100.SetActive(true);
			}
			if (jishaBOSS >= 100)
			{
				jSBOSS100.SetActive(true);
				hongdianBOSS100.SetActive(true);
			}
			BOSS100LQText.text = "领取";
		}
		else
		{
			BOSS100LQText.text = "已领取";
			jSBOSS100.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSBOSS150") == 0)
		{
			if (jishaBOSS >= 100 && PlayerPrefs.GetInt("JSBOSS100") != 0)
			{
				jSBOSS150.SetActive(true);
			}
			if (jishaBOSS >= 150)
			{
				jSBOSS150.SetActive(true);
				hongdianBOSS150.SetActive(true);
			}
			BOSS150LQText.text = "领取";
		}
		else
		{
			BOSS150LQText.text = "已领取";
			jSBOSS150.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSBOSS200") == 0)
		{
			if (jishaBOSS >= 150 && PlayerPrefs.GetInt("JSBOSS150") != 0)
			{
				jSBOSS200.SetActive(true);
			}
			if (jishaBOSS >= 200)
			{
				jSBOSS200.SetActive(true);
				hongdianBOSS200.SetActive(true);
			}
			BOSS200LQText.text = "领取";
		}
		else
		{
			BOSS200LQText.text = "已领取";
			jSBOSS200.SetActive(false);
		}
	}

	/// <summary>
	/// Applies the same rules to jueseGeShu with targets 1 to 5. Because each step is one, a
	/// counter of 3 with JSGS1 and JSGS2 claimed shows the JSGS3 row with its marker and leaves
	/// JSGS4 untouched.
	/// </summary>
	private void JSGSLQGX()
	{
		if (PlayerPrefs.GetInt("JSGS1") == 0)
		{
			if (jueseGeShu >= 0)
			{
				jSGS1.SetActive(true);
			}
			if (jueseGeShu >= 1)
			{
				jSGS1.SetActive(true);
				hongdianJSGS1.SetActive(true);
			}
			JSGS1LQText.text = "领取";
		}
		else
		{
			JSGS1LQText.text = "已领取";
			jSGS1.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSGS2") == 0)
		{
			if (jueseGeShu >= 1 && PlayerPrefs.GetInt("JSGS1") != 0)
			{
				jSGS2.SetActive(true);
			}
			if (jueseGeShu >= 2)
			{
				jSGS2.SetActive(true);
				hongdianJSGS2.SetActive(true);
			}
			JSGS2LQText.text = "领取";
		}
		else
		{
			JSGS2LQText.text = "已领取";
			jSGS2.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSGS3") == 0)
		{
			if (jueseGeShu >= 2 && PlayerPrefs.GetInt("JSGS2") != 0)
			{
				jSGS3.SetActive(true);
			}
			if (jueseGeShu >= 3)
			{
				jSGS3.SetActive(true);
				hongdianJSGS3.SetActive(true);
			}
			JSGS3LQText.text = "领取";
		}
		else
		{
			JSGS3LQText.text = "已领取";
			jSGS3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSGS4") == 0)
		{
			if (jueseGeShu >= 3 && PlayerPrefs.GetInt("JSGS3") != 0)
			{
				jSGS4.SetActive(true);
			}
			if (jueseGeShu >= 4)
			{
				jSGS4.SetActive(true);
				hongdianJSGS4.SetActive(true);
			}
			JSGS4LQText.text = "领取";
		}
		else
		{
			JSGS4LQText.text = "已领取";
			jSGS4.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JSGS5") == 0)
		{
			if (jueseGeShu >= 4 && PlayerPrefs.GetInt("JSGS4") != 0)
			{
				jSGS5.SetActive(true);
			}
			if (jueseGeShu >= 5)
			{
				jSGS5.SetActive(true);
				hongdianJSGS5.SetActive(true);
			}
			JSGS5LQText.text = "领取";
		}
		else
		{
			JSGS5LQText.text = "已领取";
			jSGS5.SetActive(false);
		}
	}

	/// <summary>
	/// Applies the same rules to GCMoShiTG with targets 1, 3, 5, 10 and 20. For example, a counter
	/// of 4 with GCTG1 claimed shows the GCTG3 row and marker, while GCTG5 stays as it was until
	/// GCTG3 is claimed.
	/// </summary>
	private void GCTGLQGX()
	{
		if (PlayerPrefs.GetInt("GCTG1") == 0)
		{
			if (GCMoShiTG >= 0)
			{
				gCTG1.SetActive(true);
			}
			if (GCMoShiTG >= 1)
			{
				gCTG1.SetActive(true);
				hongdianGCTG1.SetActive(true);
			}
			GCTG1LQText.text = "领取";
		}
		else
		{
			GCTG1LQText.text = "已领取";
			gCTG1.SetActive(false);
		}
		if (PlayerPrefs.GetInt("GCTG3") == 0)
		{
			if (GCMoShiTG >= 1 && PlayerPrefs.GetInt("GCTG1") != 0)
			{
				gCTG3.SetActive(true);
			}
			if (GCMoShiTG >= 3)
			{
				gCTG3.SetActive(true);
				hongdianGCTG3.SetActive(true);
			}
			GCTG3LQText.text = "领取";
		}
		else
		{
			GCTG3LQText.text = "已领取";
			gCTG3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("GCTG5") == 0)
		{
			if (GCMoShiTG >= 3 && PlayerPrefs.GetInt("GCTG3") != 0)
			{
				gCTG5.SetActive(true);
			}
			if (GCMoShiTG >= 5)
			{
				gCTG5.SetActive(true);
				hongdianGCTG5.SetActive(true);
			}
			GCTG5LQText.text = "领取";
		}
		else
		{
			GCTG5LQText.text = "已领取";
			gCTG5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("GCTG10") == 0)
		{
			if (GCMoShiTG >= 5 && PlayerPrefs.GetInt("GCTG5") != 0)
			{
				gCTG10.SetActive(true);
			}
			if (GCMoShiTG >= 10)
			{
				gCTG10.SetActive(true);
				hongdianGCTG10.SetActive(true);
			}
			GCTG10LQText.text = "领取";
		}
		else
		{
			GCTG10LQText.text = "已领取";
			gCTG10.SetActive(false);
		}
		if (PlayerPrefs.GetInt("GCTG20") == 0)
		{
			if (GCMoShiTG >= 10 && PlayerPrefs.GetInt("GCTG10") != 0)
			{
				gCTG20.SetActive(true);
			}
			if (GCMoShiTG >= 20)
			{
				gCTG20.SetActive(true);
				hongdianGCTG20.SetActive(true);
			}
			GCTG20LQText.text = "领取";
		}
		else
		{
			GCTG20LQText.text = "已领取";
			gCTG20.SetActive(false);
		}
	}

	/// <summary>
	/// Applies the same rules to jixianNanDu with targets 2, 3, 5, 7 and 9.
	/// </summary>
	private void JXNDLQGX()
	{
		if (PlayerPrefs.GetInt("JXND2") == 0)
		{
			// The first target here is 2, so a counter of 0 or 1 shows the JXND2 row without its
			// marker.
			if (jixianNanDu >= 0)
			{
				jXND2.SetActive(true);
			}
			if (jixianNanDu >= 2)
			{
				jXND2.SetActive(true);
				hongdianJXND2.SetActive(true);
			}
			JXND2LQText.text = "领取";
		}
		else
		{
			JXND2LQText.text = "已领取";
			jXND2.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JXND3") == 0)
		{
			if (jixianNanDu >= 2 && PlayerPrefs.GetInt("JXND2") != 0)
			{
				jXND3.SetActive(true);
			}
			if (jixianNanDu >= 3)
			{
				jXND3.SetActive(true);
				hongdianJXND3.SetActive(true);
			}
			JXND3LQText.text = "领取";
		}
		else
		{
			JXND3LQText.text = "已领取";
			jXND3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JXND5") == 0)
		{
			if (jixianNanDu >= 3 && PlayerPrefs.GetInt("JXND3") != 0)
			{
				jXND5.SetActive(true);
			}
			if (jixianNanDu >= 5)
			{
				jXND5.SetActive(true);
				hongdianJXND5.SetActive(true);
			}
			JXND5LQText.text = "领取";
		}
		else
		{
			JXND5LQText.text = "已领取";
			jXND5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JXND7") == 0)
		{
			if (jixianNanDu >= 5 && PlayerPrefs.GetInt("JXND5") != 0)
			{
				jXND7.SetActive(true);
			}
			if (jixianNanDu >= 7)
			{
				jXND7.SetActive(true);
				hongdianJXND7.SetActive(true);
			}
			JXND7LQText.text = "领取";
		}
		else
		{
			JXND7LQText.text = "已领取";
			jXND7.SetActive(false);
		}
		if (PlayerPrefs.GetInt("JXND9") == 0)
		{
			if (jixianNanDu >= 7 && PlayerPrefs.GetInt("JXND7") != 0)
			{
				jXND9.SetActive(true);
			}
			if (jixianNanDu >= 9)
			{
				jXND9.SetActive(true);
				hongdianJXND9.SetActive(true);
			}
			JXND9LQText.text = "领取";
		}
		else
		{
			JXND9LQText.text = "已领取";
			jXND9.SetActive(false);
		}
	}

	/// <summary>
	/// Called only through Invoke with its name as a string, so renaming it still compiles but the
	/// notice would then never be hidden. Several failed clicks within half a second queue several
	/// calls, and the first one to fire hides the notice.
	/// </summary>
	private void YaoQiuLK()
	{
		weiManZuYaoqiu.SetActive(false);
	}

	/// <summary>
	/// Every claim method follows this template: check the tier's flag and counter, add the reward
	/// to the stored total, set the flag, call JinBiGX, hide the marker, set the claimed label and
	/// rerun the group refresh. The JSXG rewards are 100, 300, 500, 1000, 2000, 3000 and 5000.
	/// </summary>
	public void JSXG100()
	{
		// The flag check stops a second payout when the method is called again after a claim. The
		// counter is the value cached at the last enable, not a fresh PlayerPrefs read.
		if (PlayerPrefs.GetInt("JSXG100") == 0 && jishaXiaoGuai >= 100)
		{
			Music001.music001.DianJi0();
			// Re-reading the key means a total changed elsewhere since the panel was enabled is
			// added to, not overwritten. For example, a stored 1200 becomes 1300 here even if the
			// cached field still held 900.
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 100;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			// Setting the flag to 1 is what makes the refresh hide this row and lets the next
			// tier's row appear.
			PlayerPrefs.SetInt("JSXG100", 1);
			// Called after both PlayerPrefs writes, so it runs with the new total already stored.
			sceneplay.JinBiGX();
			// The refresh never deactivates a marker, so it has to be hidden here, before the
			// refresh.
			hongdianXG100.SetActive(false);
			jSXG100LQText.text = "已领取";
			// After this call the row hides and the 300 row becomes visible, because JSXG100 now
			// reads as claimed.
			JSXGLQGX();
		}
		else
		{
			// Reached both when the tier is already claimed and when the counter is short of 100,
			// and both cases show the same notice.
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	/// <summary>
	/// Pays 300 once jishaXiaoGuai is at least 300 and the JSXG300 flag is still 0.
	/// </summary>
	public void JSXG300()
	{
		if (PlayerPrefs.GetInt("JSXG300") == 0 && jishaXiaoGuai >= 300)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 300;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSXG300", 1);
			sceneplay.JinBiGX();
			hongdianXG300.SetActive(false);
			jSXG300LQText.text = "已领取";
			JSXGLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void JSXG500()
	{
		if (PlayerPrefs.GetInt("JSXG500") == 0 && jishaXiaoGuai >= 500)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 500;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSXG500", 1);
			sceneplay.JinBiGX();
			hongdianXG500.SetActive(false);
			jSXG500LQText.text = "已领取";
			JSXGLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	/// <summary>
	/// Pays 1000 at a counter of 1000, and the refresh then reveals the 2000 row.
	/// </summary>
	public void JSXG1000()
	{
		if (PlayerPrefs.GetInt("JSXG1000") == 0 && jishaXiaoGuai >= 1000)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 1000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSXG1000", 1);
			sceneplay.JinBiGX();
			hongdianXG1000.SetActive(false);
			jSXG1000LQText.text = "已领取";
			JSXGLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void JSXG2000()
	{
		if (PlayerPrefs.GetInt("JSXG2000") == 0 && jishaXiaoGuai >= 2000)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 2000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSXG2000", 1);
			sceneplay.JinBiGX();
			hongdianXG2000.SetActive(false);
			jSXG2000LQText.text = "已领取";
			JSXGLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void JSXG3000()
	{
		if (PlayerPrefs.GetInt("JSXG3000") == 0 && jishaXiaoGuai >= 3000)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 3000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSXG3000", 1);
			sceneplay.JinBiGX();
			hongdianXG3000.SetActive(false);
			jSXG3000LQText.text = "已领取";
			JSXGLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	/// <summary>
	/// The target is 10000 but the payout is 5000. This is the last JSXG tier, so the refresh
	/// reveals no further row.
	/// </summary>
	public void JSXG10000()
	{
		if (PlayerPrefs.GetInt("JSXG10000") == 0 && jishaXiaoGuai >= 10000)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 5000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSXG10000", 1);
			sceneplay.JinBiGX();
			hongdianXG10000.SetActive(false);
			jSXG10000LQText.text = "已领取";
			JSXGLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	/// <summary>
	/// The BOSS claim methods follow the JSXG100 template against jishaBOSS and the "JSBOSS" keys.
	/// Their rewards are 300, 800, 1500, 3000, 5000 and 8000 for targets 5, 20, 50, 100, 150 and
	/// 200.
	/// </summary>
	public void BOSS5()
	{
		if (PlayerPrefs.GetInt("JSBOSS5") == 0 && jishaBOSS >= 5)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 300;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSBOSS5", 1);
			sceneplay.JinBiGX();
			hongdianBOSS5.SetActive(false);
			BOSS5LQText.text = "已领取";
			JSBOSSLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	/// <summary>
	/// Pays 800 once jishaBOSS reaches 20, then reveals the 50 row through JSBOSSLQGX.
	/// </summary>
	public void BOSS20()
	{
		if (PlayerPrefs.GetInt("JSBOSS20") == 0 && jishaBOSS >= 20)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 800;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSBOSS20", 1);
			sceneplay.JinBiGX();
			hongdianBOSS20.SetActive(false);
			BOSS20LQText.text = "已领取";
			JSBOSSLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void BOSS50()
	{
		if (PlayerPrefs.GetInt("JSBOSS50") == 0 && jishaBOSS >= 50)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 1500;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSBOSS50", 1);
			sceneplay.JinBiGX();
			hongdianBOSS50.SetActive(false);
			BOSS50LQText.text = "已领取";
			JSBOSSLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void BOSS100()
	{
		if (PlayerPrefs.GetInt("JSBOSS100") == 0 && jishaBOSS >= 100)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 3000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSBOSS100", 1);
			sceneplay.JinBiGX();
			hongdianBOSS100.SetActive(false);
			BOSS100LQText.text = "已领取";
			JSBOSSLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void BOSS150()
	{
		if (PlayerPrefs.GetInt("JSBOSS150") == 0 && jishaBOSS >= 150)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 5000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSBOSS150", 1);
			sceneplay.JinBiGX();
			hongdianBOSS150.SetActive(false);
			BOSS150LQText.text = "已领取";
			JSBOSSLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	/// <summary>
	/// The last BOSS tier pays 8000 at 200 kills, and no further row follows it.
	/// </summary>
	public void BOSS200()
	{
		if (PlayerPrefs.GetInt("JSBOSS200") == 0 && jishaBOSS >= 200)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 8000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSBOSS200", 1);
			sceneplay.JinBiGX();
			hongdianBOSS200.SetActive(false);
			BOSS200LQText.text = "已领取";
			JSBOSSLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	/// <summary>
	/// The JSGS claim methods pay 1000 times the target, from 1000 for one up to 5000 for five,
	/// checked against jueseGeShu.
	/// </summary>
	public void JSGS1()
	{
		if (PlayerPrefs.GetInt("JSGS1") == 0 && jueseGeShu >= 1)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 1000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSGS1", 1);
			sceneplay.JinBiGX();
			hongdianJSGS1.SetActive(false);
			JSGS1LQText.text = "已领取";
			JSGSLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void JSGS2()
	{
		if (PlayerPrefs.GetInt("JSGS2") == 0 && jueseGeShu >= 2)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 2000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSGS2", 1);
			sceneplay.JinBiGX();
			hongdianJSGS2.SetActive(false);
			JSGS2LQText.text = "已领取";
			JSGSLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void JSGS3()
	{
		if (PlayerPrefs.GetInt("JSGS3") == 0 && jueseGeShu >= 3)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 3000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSGS3", 1);
			sceneplay.JinBiGX();
			hongdianJSGS3.SetActive(false);
			JSGS3LQText.text = "已领取";
			JSGSLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void JSGS4()
	{
		if (PlayerPrefs.GetInt("JSGS4") == 0 && jueseGeShu >= 4)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 4000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSGS4", 1);
			sceneplay.JinBiGX();
			hongdianJSGS4.SetActive(false);
			JSGS4LQText.text = "已领取";
			JSGSLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	/// <summary>
	/// The last JSGS tier pays 5000, and the refresh afterwards only hides its row.
	/// </summary>
	public void JSGS5()
	{
		if (PlayerPrefs.GetInt("JSGS5") == 0 && jueseGeShu >= 5)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 5000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JSGS5", 1);
			sceneplay.JinBiGX();
			hongdianJSGS5.SetActive(false);
			JSGS5LQText.text = "已领取";
			JSGSLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	/// <summary>
	/// The GCTG claim methods pay 1000, 3000, 5000, 5000 and 5000 for targets 1, 3, 5, 10 and 20,
	/// checked against GCMoShiTG.
	/// </summary>
	public void GCTG1()
	{
		if (PlayerPrefs.GetInt("GCTG1") == 0 && GCMoShiTG >= 1)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 1000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("GCTG1", 1);
			sceneplay.JinBiGX();
			hongdianGCTG1.SetActive(false);
			GCTG1LQText.text = "已领取";
			GCTGLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void GCTG3()
	{
		if (PlayerPrefs.GetInt("GCTG3") == 0 && GCMoShiTG >= 3)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 3000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("GCTG3", 1);
			sceneplay.JinBiGX();
			hongdianGCTG3.SetActive(false);
			GCTG3LQText.text = "已领取";
			GCTGLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void GCTG5()
	{
		if (PlayerPrefs.GetInt("GCTG5") == 0 && GCMoShiTG >= 5)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 5000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("GCTG5", 1);
			sceneplay.JinBiGX();
			hongdianGCTG5.SetActive(false);
			GCTG5LQText.text = "已领取";
			GCTGLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void GCTG10()
	{
		if (PlayerPrefs.GetInt("GCTG10") == 0 && GCMoShiTG >= 10)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 5000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("GCTG10", 1);
			sceneplay.JinBiGX();
			hongdianGCTG10.SetActive(false);
			GCTG10LQText.text = "已领取";
			GCTGLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	/// <summary>
	/// The last GCTG tier pays 5000 at 20, the same amount as the 5 and 10 tiers.
	/// </summary>
	public void GCTG20()
	{
		if (PlayerPrefs.GetInt("GCTG20") == 0 && GCMoShiTG >= 20)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 5000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("GCTG20", 1);
			sceneplay.JinBiGX();
			hongdianGCTG20.SetActive(false);
			GCTG20LQText.text = "已领取";
			GCTGLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	/// <summary>
	/// The JXND claim methods pay 500, 1000, 2000, 2000 and 3000 for targets 2, 3, 5, 7 and 9,
	/// checked against jixianNanDu.
	/// </summary>
	public void JXND2()
	{
		if (PlayerPrefs.GetInt("JXND2") == 0 && jixianNanDu >= 2)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 500;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JXND2", 1);
			sceneplay.JinBiGX();
			hongdianJXND2.SetActive(false);
			JXND2LQText.text = "已领取";
			JXNDLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void JXND3()
	{
		if (PlayerPrefs.GetInt("JXND3") == 0 && jixianNanDu >= 3)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 1000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JXND3", 1);
			sceneplay.JinBiGX();
			hongdianJXND3.SetActive(false);
			JXND3LQText.text = "已领取";
			JXNDLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void JXND5()
	{
		if (PlayerPrefs.GetInt("JXND5") == 0 && jixianNanDu >= 5)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 2000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JXND5", 1);
			sceneplay.JinBiGX();
			hongdianJXND5.SetActive(false);
			JXND5LQText.text = "已领取";
			JXNDLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	public void JXND7()
	{
		if (PlayerPrefs.GetInt("JXND7") == 0 && jixianNanDu >= 7)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 2000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JXND7", 1);
			sceneplay.JinBiGX();
			hongdianJXND7.SetActive(false);
			JXND7LQText.text = "已领取";
			JXNDLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}

	/// <summary>
	/// The last JXND tier pays 3000 once jixianNanDu reaches 9. Like every other claim, it leaves
	/// the total in PlayerPrefs for JinBiGX to pick up.
	/// </summary>
	public void JXND9()
	{
		if (PlayerPrefs.GetInt("JXND9") == 0 && jixianNanDu >= 9)
		{
			Music001.music001.DianJi0();
			jinbiZong = PlayerPrefs.GetInt("jinBiZong");
			jinbiZong += 3000;
			PlayerPrefs.SetInt("jinBiZong", jinbiZong);
			PlayerPrefs.SetInt("JXND9", 1);
			sceneplay.JinBiGX();
			hongdianJXND9.SetActive(false);
			JXND9LQText.text = "已领取";
			JXNDLQGX();
		}
		else
		{
			weiManZuYaoqiu.SetActive(true);
			Invoke("YaoQiuLK", 0.5f);
		}
	}
}
