// Stands in for NGUI's UIWidgetContainer: the base of grids, tables, buttons and toggles.
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
}
