// Stands in for NGUI's UIDragScrollView: marks an item whose drag scrolls its scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
}
