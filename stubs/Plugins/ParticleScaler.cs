// Stands in for the ParticleScaler script: holds the scale applied to its particle systems.
using UnityEngine;

public class ParticleScaler : MonoBehaviour
{
	public float particleScale = 1f;

	/// <summary>
	/// Applies particleScale to the particle systems; there are none to resize here.
	/// </summary>
	public void updatescale()
	{
	}
}
