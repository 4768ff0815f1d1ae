/*
 * Holds references to a background and a touch object, with no behaviour.
 */
using UnityEngine;

public class MoveController : MonoBehaviour {
    public GameObject m_s_bg;
    public GameObject m_s_touch;
}
