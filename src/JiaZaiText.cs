/*
 * Sets this object's Text to one fixed tip line, picked at random when it wakes.
 */
using UnityEngine;
using UnityEngine.UI;
public class JiaZaiText : MonoBehaviour {
    private Text thisText;//自己的文本
    void Awake(){
        thisText = GetComponent<Text>();
        // The int overload gives 0 to 12, and every value has a branch, so a line is always set.
        // Values 6 and 7 share one line, and 11 and 12 show the same text, so those tips come up
        // twice as often as the others.
        int a = Random.Range(0,13);
        if (a == 1){
            thisText.text = "前期把先把技能等级和属性等级升到3级最合算哦！！！";
        }else if (a == 2){
            thisText.text = "每个英雄升级到最后都会拥有自己独特的被动技能";
        }else if (a == 3){
            thisText.text = "这个世界是由一个人独立制作完成的(小白鼠：这条也是我写的....)";
        }else if (a == 4){
            thisText.text = "如果开始游戏就退出,会获得一点金币哦(居然真的是一点QAQ)";
        }
        else if (a == 0){
            thisText.text = "开启VIP会获得更多的优惠哦,也是对作者的支持";
        }
        else if (a == 5){
            thisText.text = "炮塔的移速很慢,但是对玩家的威胁很大";
        }else if (a == 6 || a == 7){
            thisText.text = "箱子也能抽到好东西,如果你运气好的话";
        }else if (a == 8){
            thisText.text = "每个英雄升级到后面都会拥有自己独特的特点";
        }else if (a == 9){
            thisText.text = "如果你多次抽到同样的攻击效果,证明你的运气非常好,而且攻击效果的威力也会增加";
        }else if (a == 10){
            thisText.text = "据不可靠消息,作者还没毕业......";
        }
        else if (a == 11){
            thisText.text = "所有炮塔有准备攻击时间,要快速击杀掉炮塔,不然你会很难受";
        }
        else if (a == 12){
            thisText.text = "所有炮塔有准备攻击时间,要快速击杀掉炮塔,不然你会很难受";
        }
    }
	
}
