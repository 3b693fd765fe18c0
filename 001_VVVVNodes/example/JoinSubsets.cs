// Example: the host's part for MeshJoinSubsetsNode, with the stand-ins in stubs/.
#:project ../src/VVVVNodes.csproj
using SlimDX;
using SlimDX.Direct3D9;
using VVVV.Nodes;
using VVVV.PluginInterfaces.V2;
using VVVV.Utils.VMath;

PluginHost host = new PluginHost();
MeshJoinSubsetsNode node = host.Create<MeshJoinSubsetsNode>();
// Five positions against one normal and one texture coordinate; the tests expect one mesh vertex
// per position.
host.Pin<Vector3>("Position").AddRange([new(0), new(2, 4, 6), new(1), new(5), new(9)]);
host.Pin<Vector3>("Normal").Add(new(0, 0, 1));
host.Pin<Vector2>("Texture Coordinate").Add(new());
// Each inner spread is one subset, and each Vector3 holds one triangle's three vertex indices.
host.Pin<ISpread<Vector3>>("Indices").AddRange([new Spread<Vector3> { new(0, 1, 2) }, new Spread<Vector3> { new(3, 4, 3) }]);
node.Evaluate(1);
// The first call for a device creates the mesh, and later calls for that device return the cached
// one.
Mesh mesh = node.GetMesh(new Device());
Console.WriteLine($"{mesh.VertexCount} vertices, {host.Pin<Mesh>("Mesh").SliceCount} subsets");
foreach (Vector3D c in host.Pin<Vector3D>("Center"))
	Console.WriteLine($"centre {c.x}, {c.y}, {c.z}");
