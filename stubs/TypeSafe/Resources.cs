// Stand-in for TypeSafe's resource keys (generated-code support, not rebuilt): each key loads its asset
// through UnityEngine.Resources once and keeps it until unloaded.
using System.Collections.Generic;
using UnityEngine;

namespace TypeSafe
{
	public interface IResource
	{
		void Unload();
	}

	public class Resource<T> : IResource where T : UnityEngine.Object
	{
		T asset;

		public string Name { get; private set; }
		public string Path { get; private set; }

		public Resource(string name, string path)
		{
			Name = name;
			Path = path;
		}

		public T Load()
		{
			if (asset == null) asset = Resources.Load<T>(Path);
			return asset;
		}

		public void Unload()
		{
			asset = null;
		}

		public static implicit operator T(Resource<T> resource)
		{
			return resource.Load();
		}
	}

	public class PrefabResource : Resource<GameObject>
	{
		public PrefabResource(string name, string path) : base(name, path)
		{
		}

		public GameObject Instantiate()
		{
			return UnityEngine.Object.Instantiate(Load());
		}
	}

	public static class TypeSafeUtil
	{
		public static List<Resource<T>> GetResourcesOfType<T>(IList<IResource> resources) where T : UnityEngine.Object
		{
			var list = new List<Resource<T>>();
			foreach (IResource r in resources)
				if (r is Resource<T> typed) list.Add(typed);
			return list;
		}

		public static void UnloadAll(IList<IResource> resources)
		{
			foreach (IResource r in resources) r.Unload();
		}
	}
}
