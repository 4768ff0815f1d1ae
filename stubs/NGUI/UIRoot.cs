// Stands in for NGUI's UIRoot: the root object of the interface.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
}
