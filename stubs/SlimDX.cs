// Stand-in for SlimDX and Direct3D 9: the members the node calls, a mesh's buffers in byte arrays.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SlimDX
{
	public struct Vector2
	{
		public float X, Y;
	}

	public struct Vector3(float x, float y, float z)
	{
		public float X = x, Y = y, Z = z;

		public Vector3(float value) : this(value, value, value) {}

		public static void Minimize(ref Vector3 a, ref Vector3 b, out Vector3 result) => result = new Vector3(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Min(a.Z, b.Z));

		public static void Maximize(ref Vector3 a, ref Vector3 b, out Vector3 result) => result = new Vector3(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y), Math.Max(a.Z, b.Z));
	}

	public class DataStream : MemoryStream
	{
		public DataStream(byte[] buffer) : base(buffer) {}

		public void Write<T>(T value) where T : struct => base.Write(MemoryMarshal.AsBytes(new ReadOnlySpan<T>(ref value)));
	}
}

namespace SlimDX.Direct3D9
{
	public class Device {}

	public class DeviceEx : Device {}

	public enum LockFlags {}

	public enum MeshFlags { Managed, Dynamic }

	[Flags]
	public enum VertexFormat { Position = 2, Normal = 16, Texture1 = 256 }

	public class Mesh
	{
		byte[] vertices, indices, attributes;

		public Mesh(Device device, int faceCount, int vertexCount, MeshFlags flags, VertexFormat format)
		{
			int stride = (format.HasFlag(VertexFormat.Position) ? 12 : 0) + (format.HasFlag(VertexFormat.Normal) ? 12 : 0)
				+ (format.HasFlag(VertexFormat.Texture1) ? 8 : 0);
			vertices = new byte[vertexCount * stride];
			indices = new byte[faceCount * 6];
			attributes = new byte[faceCount * 4];
			VertexCount = vertexCount;
		}

		public int VertexCount { get; }

		/// <summary>
		/// Lock ignores its flags and wraps the mesh's own array in a fresh stream, so writes take
		/// effect at once; Direct3D 9 instead maps the buffer until Unlock, which is a no-op here.
		/// </summary>
		public DataStream LockVertexBuffer(LockFlags flags) => new DataStream(vertices);

		public DataStream LockIndexBuffer(LockFlags flags) => new DataStream(indices);

		public DataStream LockAttributeBuffer(LockFlags flags) => new DataStream(attributes);

		public void UnlockVertexBuffer() {}

		public void UnlockIndexBuffer() {}

		public void UnlockAttributeBuffer() {}
	}
}
