/*
 * Declares the node's pins: position, normal and texture coordinate inputs, one index spread per
 * subset, and a centre output per subset, which the stub host fills by attribute name.
 */
#region usings

using VVVV.PluginInterfaces.V2;
using VVVV.Utils.VMath;

using SlimDX;

#endregion usings

namespace VVVV.Nodes
{
	public partial class MeshJoinSubsetsNode
	{
		#region pins
		[Input("Position")]
		IDiffSpread<Vector3> FPos;
		[Input("Normal")]
		IDiffSpread<Vector3> FNorm;
		[Input("Texture Coordinate")]
		IDiffSpread<Vector2> FTexcd;
		[Input("Indices")]
		IDiffSpread<ISpread<Vector3>> FInd;
		[Output("Center")]
		ISpread<Vector3D> FCen;
		#endregion pins
		
		bool reinit;
	}
}
