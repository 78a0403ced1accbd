using UnityEngine;

/// <summary>
/// The parts of the shown car that MaterialManager changes.
/// </summary>
public class CarResources : MonoBehaviour
{
	public Material paint;
	public Texture2D vynil;
	public Transform disk;
}
