/*
 * Runs a shop panel where gold buys skill tiers 2–9 and character levels 2–9. Start writes the
 * prices into labels, calls JSDJGX to show only the button for the next character level stored
 * under "dengJiJuese", and sets the level-up caption to that level's price. Every purchase method
 * compares the gold in PlayerPrefs "jinBiZong" with its price. If there is enough, it passes the
 * price to shuju.shuJu.JinBiChuLi, and skill purchases also hide their mask. Otherwise it shows a
 * warning and hides it a second later through GBmoney.
 */
using UnityEngine;
using UnityEngine.UI;
public class SkillSJJB : MonoBehaviour
{
    /// <summary>
    /// These are the skill tier prices, named by target tier. They feed the JNSJ labels and the
    /// JNDengJi checks.
    /// </summary>
    int JNdengji2JB = 100;
    int JNdengji3JB = 500;
    int JNdengji4JB = 2500;
    int JNdengji5JB = 5000;
    int JNdengji6JB = 10000;
    int JNdengji7JB = 15000;
    int JNdengji8JB = 18000;
    int JNdengji9JB = 20000;
    /// <summary>
    /// These are the character level prices. They match the skill prices but are separate fields,
    /// so one table can change without the other.
    /// </summary>
    int dengji2JB = 100;
    int dengji3JB = 500;
    int dengji4JB = 2500;
    int dengji5JB = 5000;
    int dengji6JB = 10000;
    int dengji7JB = 15000;
    int dengji8JB = 18000;
    int dengji9JB = 20000;
    public GameObject moneyBG;//金币报警窗口
    public Text moneyBGText;
    /// <summary>
    /// Each skill slot has an overlay, and a successful purchase of that tier deactivates it.
    /// </summary>
    public GameObject heiseZZ2;//下面的都是透明蒙板
    public GameObject heiseZZ3;
    public GameObject heiseZZ4;
    public GameObject heiseZZ5;
    public GameObject heiseZZ6;
    public GameObject heiseZZ7;
    public GameObject heiseZZ8;
    public GameObject heiseZZ9;
    //技能升级数值  
    public Text JNSJ2Text;
    public Text JNSJ3Text;
    public Text JNSJ4Text;
    public Text JNSJ5Text;
    public Text JNSJ6Text;
    public Text JNSJ7Text;
    public Text JNSJ8Text;
    public Text JNSJ9Text;
    //等级升级
    public Text DJTSText;
    //等级按钮
    public GameObject Button2;
    public GameObject Button3;
    public GameObject Button4;
    public GameObject Button5;
    public GameObject Button6;
    public GameObject Button7;
    public GameObject Button8;
    public GameObject Button9;
    /// <summary>
    /// YMJText is shown instead of any button once the stored level is 9.
    /// </summary>
    public GameObject YMJText;
    void Start()
    {
        moneyBGText.text = "金币不足";
        JNSJ2Text.text = "$" + JNdengji2JB;
        JNSJ3Text.text = "$" + JNdengji3JB;
        JNSJ4Text.text = "$" + JNdengji4JB;
        JNSJ5Text.text = "$" + JNdengji5JB;
        JNSJ6Text.text = "$" + JNdengji6JB;
        JNSJ7Text.text = "$" + JNdengji7JB;
        JNSJ8Text.text = "$" + JNdengji8JB;
        JNSJ9Text.text = "$" + JNdengji9JB;
        // This is the default caption. A stored level of 2–8 below replaces it with the next
        // level's price. For example, level 4 gives "升级(5000)".
        DJTSText.text = "升级(" + dengji2JB + ")";
        // JSDJGX already enables the right button, so the branches below mostly update the
        // caption. A stored level of 0 (key unset) leaves every button hidden.
        JSDJGX();
        if (PlayerPrefs.GetInt("dengJiJuese") == 2)
        {
            DJTSText.text = "升级(" + dengji3JB + ")";
            Button3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("dengJiJuese") == 3)
        {
            DJTSText.text = "升级(" + dengji4JB + ")";
            Button4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("dengJiJuese") == 4)
        {
            DJTSText.text = "升级(" + dengji5JB + ")";
            Button5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("dengJiJuese") == 5)
        {
            DJTSText.text = "升级(" + dengji6JB + ")";
            Button6.SetActive(true);
        }
        if (PlayerPrefs.GetInt("dengJiJuese") == 6)
        {
            DJTSText.text = "升级(" + dengji7JB + ")";
            Button7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("dengJiJuese") == 7)
        {
            DJTSText.text = "升级(" + dengji8JB + ")";
            Button8.SetActive(true);
        }
        if (PlayerPrefs.GetInt("dengJiJuese") == 8)
        {
            DJTSText.text = "升级(" + dengji9JB + ")";
            Button9.SetActive(true);
        }
    }
    /// <summary>
    /// GBmoney is the delayed target of the Invoke calls that show the gold warning.
    /// </summary>
    void GBmoney()
    {
        moneyBG.SetActive(false);
    }
    /// <summary>
    /// Level n shows Button(n+1), and level 9 shows YMJText. Any other value leaves everything
    /// hidden. The method is public, so callers can refresh the buttons after a level change.
    /// </summary>
    public void JSDJGX()
    {
        Button2.SetActive(false);
        Button3.SetActive(false);
        Button4.SetActive(false);
        Button5.SetActive(false);
        Button6.SetActive(false);
        Button7.SetActive(false);
        Button8.SetActive(false);
        Button9.SetActive(false);
        YMJText.SetActive(false);
        // Every branch re-reads PlayerPrefs. The first match wins, so at most one object is
        // enabled.
        if (PlayerPrefs.GetInt("dengJiJuese") == 1)
        {
            Button2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("dengJiJuese") == 2)
        {
            Button3.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("dengJiJuese") == 3)
        {
            Button4.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("dengJiJuese") == 4)
        {
            Button5.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("dengJiJuese") == 5)
        {
            Button6.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("dengJiJuese") == 6)
        {
            Button7.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("dengJiJuese") == 7)
        {
            Button8.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("dengJiJuese") == 8)
        {
            Button9.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("dengJiJuese") == 9)
        {
            YMJText.SetActive(true);
        }
    }
    //技能2
    public void JNDengJi2()
    {
        // Affordability is checked against the saved total, and the deduction goes through
        // JinBiChuLi with the same price. For example, 300 gold buys tier 2 (100) but not tier 3
        // (500).
        if (PlayerPrefs.GetInt("jinBiZong") >= JNdengji2JB)
        {
            shuju.shuJu.JinBiChuLi(JNdengji2JB);
            heiseZZ2.SetActive(false);
        }
        else
        {
            moneyBG.SetActive(true);
            // Invoke resolves the method by name, so renaming GBmoney breaks the auto-hide without
            // a compile error.
            Invoke("GBmoney", 1f);
        }
    }
    //技能3
    public void JNDengJi3()
    {
        if (PlayerPrefs.GetInt("jinBiZong") >= JNdengji3JB)
        {
            shuju.shuJu.JinBiChuLi(JNdengji3JB);
            heiseZZ3.SetActive(false);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    //技能4
    public void JNDengJi4()
    {
        // The remaining skill tiers follow the same check, deduct and unmask pattern, with only
        // the price and overlay changing.
        if (PlayerPrefs.GetInt("jinBiZong") >= JNdengji4JB)
        {
            shuju.shuJu.JinBiChuLi(JNdengji4JB);
            heiseZZ4.SetActive(false);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    //技能5
    public void JNDengJi5()
    {
        if (PlayerPrefs.GetInt("jinBiZong") >= JNdengji5JB)
        {
            shuju.shuJu.JinBiChuLi(JNdengji5JB);
            heiseZZ5.SetActive(false);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    //技能6
    public void JNDengJi6()
    {
        if (PlayerPrefs.GetInt("jinBiZong") >= JNdengji6JB)
        {
            shuju.shuJu.JinBiChuLi(JNdengji6JB);
            heiseZZ6.SetActive(false);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    //技能7
    public void JNDengJi7()
    {
        if (PlayerPrefs.GetInt("jinBiZong") >= JNdengji7JB)
        {
            shuju.shuJu.JinBiChuLi(JNdengji7JB);
            heiseZZ7.SetActive(false);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    //技能8
    public void JNDengJi8()
    {
        if (PlayerPrefs.GetInt("jinBiZong") >= JNdengji8JB)
        {
            shuju.shuJu.JinBiChuLi(JNdengji8JB);
            heiseZZ8.SetActive(false);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    //技能9
    public void JNDengJi9()
    {
        if (PlayerPrefs.GetInt("jinBiZong") >= JNdengji9JB)
        {
            shuju.shuJu.JinBiChuLi(JNdengji9JB);
            heiseZZ9.SetActive(false);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    //玩家等级升级
    public void DengJi2()
    {
        // A character level purchase only deducts gold. It changes no overlay or button.
        if (PlayerPrefs.GetInt("jinBiZong") >= dengji2JB)
        {
            shuju.shuJu.JinBiChuLi(dengji2JB);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    public void DengJi3()
    {
        if (PlayerPrefs.GetInt("jinBiZong") >= dengji3JB)
        {
            shuju.shuJu.JinBiChuLi(dengji3JB);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    public void DengJi4()
    {
        if (PlayerPrefs.GetInt("jinBiZong") >= dengji4JB)
        {
            shuju.shuJu.JinBiChuLi(dengji4JB);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    public void DengJi5()
    {
        if (PlayerPrefs.GetInt("jinBiZong") >= dengji5JB)
        {
            shuju.shuJu.JinBiChuLi(dengji5JB);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    public void DengJi6()
    {
        if (PlayerPrefs.GetInt("jinBiZong") >= dengji6JB)
        {
            shuju.shuJu.JinBiChuLi(dengji6JB);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    public void DengJi7()
    {
        if (PlayerPrefs.GetInt("jinBiZong") >= dengji7JB)
        {
            shuju.shuJu.JinBiChuLi(dengji7JB);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    public void DengJi8()
    {
        if (PlayerPrefs.GetInt("jinBiZong") >= dengji8JB)
        {
            shuju.shuJu.JinBiChuLi(dengji8JB);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
    public void DengJi9()
    {
        // This is the top price, 20000. A VIP purchase grants exactly this amount.
        if (PlayerPrefs.GetInt("jinBiZong") >= dengji9JB)
        {
            shuju.shuJu.JinBiChuLi(dengji9JB);
        }
        else
        {
            moneyBG.SetActive(true);
            Invoke("GBmoney", 1f);
        }
    }
}
