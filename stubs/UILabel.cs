// Stand-in for NGUI's label: the text that the scripts set.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}
