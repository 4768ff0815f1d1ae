// Stands in for the EasyFontTextMesh asset: holds the text of a text mesh.
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour
{
	public string Text = "";
}
