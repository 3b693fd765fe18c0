// Stand-in for the host program's plug-in interfaces: the members the node calls, and a PluginHost
// that creates a node and its pins.
using System;
using System.Collections.Generic;
using System.Reflection;
using SlimDX.Direct3D9;
using VVVV.PluginInterfaces.V1;

namespace VVVV.Utils.VMath
{
	public struct Vector3D(double x, double y, double z)
	{
		public double x = x, y = y, z = z;
	}
}

namespace VVVV.PluginInterfaces.V1
{
	public interface IDXMeshOut
	{
		int SliceCount { get; set; }
	}

	public interface IPluginHost
	{
		IDXMeshOut CreateMeshOutput(string name);
	}
}

namespace VVVV.PluginInterfaces.V2
{
	public interface ISpread<T> : IEnumerable<T>
	{
		T this[int index] { get; set; }
		int SliceCount { get; set; }
	}

	public interface IDiffSpread<T> : ISpread<T>
	{
		bool IsChanged { get; }
	}

	public class Spread<T> : List<T>, IDiffSpread<T>, IDXMeshOut
	{
		public new T this[int index]
		{
			get => base[index % Count];
			set => base[index % Count] = value;
		}

		public int SliceCount
		{
			get { return Count; }
			set
			{
				if (value < Count)
					RemoveRange(value, Count - value);
				while (Count < value)
					Add(default(T));
			}
		}

		/// <summary>
		/// It starts false and changes only when a caller sets it, as the tests do; in vvvv, the
		/// host sets it each frame from whether the pin's data changed.
		/// </summary>
		public bool IsChanged { get; set; }
	}

	public abstract class PinAttribute(string name) : Attribute
	{
		public string Name = name;
	}

	public class InputAttribute(string name) : PinAttribute(name) {}

	public class OutputAttribute(string name) : PinAttribute(name) {}

	public class PluginHost : IPluginHost
	{
		Dictionary<string, object> pins = new();

		public IDXMeshOut CreateMeshOutput(string name) => (IDXMeshOut)(pins[name] = new Spread<Mesh>());

		public T Create<T>()
		{
			T node = (T)Activator.CreateInstance(typeof(T), this);
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
			{
				PinAttribute pin = field.GetCustomAttribute<PinAttribute>();
				if (pin != null)
					field.SetValue(node, pins[pin.Name] = Activator.CreateInstance(typeof(Spread<>).MakeGenericType(field.FieldType.GetGenericArguments())));
			}
			return node;
		}

		public Spread<T> Pin<T>(string name) => (Spread<T>)pins[name];
	}
}

namespace VVVV.PluginInterfaces.V2.EX9
{
	public abstract class DXMeshOutPluginBase
	{
		protected IDXMeshOut FMeshOut;
		Dictionary<Device, Mesh> meshes = new();

		protected DXMeshOutPluginBase(IPluginHost host)
		{
			FMeshOut = host.CreateMeshOutput("Mesh");
		}

		protected abstract Mesh CreateMesh(Device device);

		protected abstract void UpdateMesh(Mesh mesh);

		public Mesh GetMesh(Device device)
		{
			if (!meshes.ContainsKey(device))
				meshes[device] = CreateMesh(device);
			return meshes[device];
		}

		protected void Update()
		{
			foreach (Mesh mesh in meshes.Values)
				UpdateMesh(mesh);
		}

		protected void Reinitialize()
		{
			foreach (Device device in new List<Device>(meshes.Keys))
				meshes[device] = CreateMesh(device);
		}
	}
}
