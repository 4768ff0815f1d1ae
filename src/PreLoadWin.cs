/*
 * Holds one inspector-assigned UILabel and has no logic of its own.
 */
using UnityEngine;

public class PreLoadWin : MonoBehaviour
{
	public UILabel m_txt_info;
}
