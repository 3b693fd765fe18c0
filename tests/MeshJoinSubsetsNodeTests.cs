/*
 * Builds a node through the stub host and checks the mesh buffers, subset count and centres. It
 * also checks that a moved position is written into the cached mesh, and that a new position count
 * gives a new mesh.
 */
using System.Runtime.InteropServices;
using SlimDX;
using SlimDX.Direct3D9;
using VVVV.Nodes;
using VVVV.PluginInterfaces.V2;
using VVVV.Utils.VMath;
using Xunit;

public class MeshJoinSubsetsNodeTests
{
	PluginHost host = new PluginHost();
	Device device = new Device();

	MeshJoinSubsetsNode Evaluated()
	{
		MeshJoinSubsetsNode node = host.Create<MeshJoinSubsetsNode>();
		host.Pin<Vector3>("Position").AddRange([new(0), new(2, 4, 6), new(1), new(5), new(9)]);
		host.Pin<Vector3>("Normal").Add(new(0, 0, 1));
		host.Pin<Vector2>("Texture Coordinate").Add(new());
		// Group 0's second triangle widens its box; no group indexes vertex 4.
		host.Pin<ISpread<Vector3>>("Indices").AddRange([new Spread<Vector3> { new(0, 2, 2), new(2, 1, 2) }, new Spread<Vector3> { new(3) }]);
		node.Evaluate(1);
		return node;
	}

	[Fact]
	public void JoinsGroupsIntoSubsets()
	{
		Mesh mesh = Evaluated().GetMesh(device);
		Assert.Equal(5, mesh.VertexCount);
		Assert.Equal(2, host.Pin<Mesh>("Mesh").SliceCount);
		// The attribute buffer holds one int subset id per face: two faces from group 0, then one
		// from group 1.
		Assert.Equal([0, 0, 1], MemoryMarshal.Cast<byte, int>(mesh.LockAttributeBuffer(0).ToArray()).ToArray());
		Assert.Equal([0, 2, 2, 2, 1, 2, 3, 3, 3], MemoryMarshal.Cast<byte, short>(mesh.LockIndexBuffer(0).ToArray()).ToArray());
		// (1,2,3) is the middle of group 0's box, which runs from (0,0,0) to (2,4,6); group 1 uses
		// only vertex 3, at 5.
		Assert.Equal([new Vector3D(1, 2, 3), new Vector3D(5, 5, 5)], host.Pin<Vector3D>("Center"));
	}

	[Fact]
	public void WritesMovedVertexInPlaceAndRebuildsOnNewCount()
	{
		MeshJoinSubsetsNode node = Evaluated();
		Mesh mesh = node.GetMesh(device);
		Spread<Vector3> pos = host.Pin<Vector3>("Position");
		pos[4] = new(7);
		pos.IsChanged = true;
		node.Evaluate(1);
		Assert.Same(mesh, node.GetMesh(device));
		// Each vertex is 8 floats (position, normal, texture), so vertex 4's X is float 32.
		Assert.Equal(7f, MemoryMarshal.Cast<byte, float>(mesh.LockVertexBuffer(0).ToArray())[4 * 8]);
		pos.Add(new(8));
		node.Evaluate(1);
		Assert.Equal(6, node.GetMesh(device).VertexCount);
	}
}
