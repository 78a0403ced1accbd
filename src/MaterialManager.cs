using System.Collections;
using UnityEngine;

public static class MaterialManager
{
	private const int BLEND_FRAMES = 10;

	/// <summary>
	/// With force, or with no paint to blend from, the paint changes at once; else its colour
	/// blends to the new one over a few frames before the material itself is put on.
	/// </summary>
	public static void ChangeColorAnimating(CarResources car, Material material, bool force)
	{
		if (force || car.paint == null)
		{
			car.paint = material;

			return;
		}

		car.StartCoroutine(Blend(car, material));
	}

	private static IEnumerator Blend(CarResources car, Material material)
	{
		var from = car.paint.color;
		car.paint = new Material(car.paint);

		for (int frame = 1; frame < BLEND_FRAMES; frame++)
		{
			car.paint.color = Color.Lerp(from, material.color, (float)frame / BLEND_FRAMES);

			yield return null;
		}

		car.paint = material;
	}

	public static void ChangeDisk(CarResources car, Transform disk)
	{
		car.disk = disk;
	}

	/// <summary>
	/// A null texture takes the vinyl off.
	/// </summary>
	public static void ChangeVynil(CarResources car, Texture2D vynil)
	{
		car.vynil = vynil;
	}
}
