// Stands in for NGUI's UICamera: no widget is ever under a screen point here.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static bool Raycast(Vector3 inPos)
	{
		return false;
	}
}
