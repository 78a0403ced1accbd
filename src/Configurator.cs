/*
 * Holds the scene's per-platform settings and picks the entry whose platform equals
 * Application.platform, or the default when none does; Instance is the last Configurator to wake.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Configurator : MonoBehaviour
{
	public static Configurator Instance { get; private set; }

	/// <summary>
	/// One entry a platform, filled by the scene.
	/// </summary>
	public List<PlatformConfiguration> platformConfigurations = new List<PlatformConfiguration>();

	public PlatformConfiguration PlatformConfiguration
	{
		get
		{
			return platformConfigurations.FirstOrDefault(configuration => configuration.platform == Application.platform);
		}
	}

	void Awake()
	{
		Instance = this;
	}
}
