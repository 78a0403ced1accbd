// Stand-in for UnityEngine.GameObject: AddComponent calls the component's Awake, and SendMessage
// calls a method of that name on each component, as the engine does with Start and Update.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		private const BindingFlags ANY_INSTANCE = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		private readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			Call(component, "Awake");

			return component;
		}

		public void SendMessage(string methodName)
		{
			foreach (var component in components)
			{
				Call(component, methodName);
			}
		}

		private static void Call(Component component, string methodName)
		{
			var method = component.GetType().GetMethod(methodName, ANY_INSTANCE);

			if (method != null)
			{
				method.Invoke(component, null);
			}
		}
	}
}
