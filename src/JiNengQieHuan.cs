/*
 * Switches between three skill panels, keeping at most one visible: the next and previous handlers
 * step between panels 0, 1 and 2, JiNengGuanBi hides all three, and each call first invokes
 * GuanBi1 on the shared Music001 instance.
 */
using UnityEngine;

public class JiNengQieHuan : MonoBehaviour
{
    public GameObject jiNeng0, jiNeng1, jiNeng2;

    public void JiNengGuanBi () {
		Music001.music001.GuanBi1 ();

		jiNeng0.SetActive (false);
		jiNeng1.SetActive (false);
		jiNeng2.SetActive (false);
    }

    public void JiNeng0XiaYiGe () {
		Music001.music001.GuanBi1 ();

		jiNeng0.SetActive (false);
		jiNeng1.SetActive (true);
		jiNeng2.SetActive (false);
    }

    public void JiNeng1ShangYiGe () {
		Music001.music001.GuanBi1 ();

		jiNeng0.SetActive (true);
		jiNeng1.SetActive (false);
		jiNeng2.SetActive (false);
	}

	public void JiNeng1XiaYiGe () {
		Music001.music001.GuanBi1 ();

		jiNeng0.SetActive (false);
		jiNeng1.SetActive (false);
		jiNeng2.SetActive (true);
	}

	public void JiNeng2ShangYiGe () {
		Music001.music001.GuanBi1 ();

		jiNeng0.SetActive (false);
		jiNeng1.SetActive (true);
		jiNeng2.SetActive (false);
	}
}
