/*
 * Builds a Direct3D 9 mesh from position, normal and texture-coordinate spreads plus several
 * spreads of triangle indices, each becoming one subset. CreateMesh writes all buffers and stores
 * each subset's bounding-box centre in FCen. UpdateMesh only rewrites vertices in place. Evaluate
 * clears reinit before the vertex update and checks it afterwards, so index changes or a
 * vertex-count mismatch rebuild the mesh.
 */
#region usings

using System;

using VVVV.PluginInterfaces.V1;
using VVVV.PluginInterfaces.V2;
using VVVV.PluginInterfaces.V2.EX9;
using VVVV.Utils.VMath;

using SlimDX;
using SlimDX.Direct3D9;

#endregion usings

namespace VVVV.Nodes
{
	public partial class MeshJoinSubsetsNode : DXMeshOutPluginBase
	{
		public MeshJoinSubsetsNode(IPluginHost host) : base(host) {}
		
		public void Evaluate(int SpreadMax)
		{
			reinit = false;
			if(FPos.IsChanged||FNorm.IsChanged||FTexcd.IsChanged) {
				Update();
			}
			if(FInd.IsChanged || reinit) {
				Reinitialize();
			}
		}
		
		protected override Mesh CreateMesh(Device device) 
		{
			
			// assign slicecount
			FMeshOut.SliceCount = FInd.SliceCount;
			
			// create mesh
			int num = 0;
			// Each index vector is one triangle, so two subsets of 2 and 3 vectors give 5 faces.
			foreach (ISpread<Vector3> ind in FInd) {
				num += ind.SliceCount;
			}
			// The vertex count is that of the longest input spread, and all three spreads are read
			// at the same index.
			int n = Math.Max(Math.Max(FPos.SliceCount, FNorm.SliceCount), FTexcd.SliceCount);
			
			Mesh m;
		    if(device is DeviceEx)
		    	m = new Mesh(device, num, n, MeshFlags.Dynamic, VertexFormat.Normal | VertexFormat.Texture1 | VertexFormat.Position);
		    else
		    	m = new Mesh(device, num, n, MeshFlags.Managed, VertexFormat.Normal | VertexFormat.Texture1 | VertexFormat.Position);
		    	
		    
		    // write vb
			DataStream d = m.LockVertexBuffer(0);
			
			// Each vertex is written as position, normal, then texcoord, which matches the
			// Position|Normal|Texture1 layout.
			for (int i = 0; i < n; i++) {
				d.Write(FPos[i]);
				d.Write(FNorm[i]);
				d.Write(FTexcd[i]);
			}
			
			m.UnlockVertexBuffer();
		    
		    // fill meshout
			Vector3 minimum = new Vector3(0);
			Vector3 maximum = new Vector3(0);
			
			Vector3 outvec1, outvec2;
			FCen.SliceCount = FInd.SliceCount;
			
			unsafe
			{
				DataStream attr = m.LockAttributeBuffer(0);
				DataStream ib = m.LockIndexBuffer(0);
				
				for (int i = 0; i < FInd.SliceCount; i++) {
					for (int j = 0; j < FInd[i].SliceCount; j++) {
						// The face's attribute is the subset number i, so each index spread forms
						// its own subset.
						attr.Write(i);
						ib.Write((short)FInd[i][j].X);
						ib.Write((short)FInd[i][j].Y);
						ib.Write((short)FInd[i][j].Z);
						
						Vector3 refvec = FPos[(int)FInd[i][j].X];
						
						// The first face's X vertex seeds the box, so the previous subset's bounds
						// don't carry over.
						if(j==0) {
							minimum = refvec;
							maximum = refvec;
						}
						else {
							Vector3.Minimize(ref minimum, ref refvec, out outvec1);
							Vector3.Maximize(ref maximum, ref refvec, out outvec2);
							minimum = outvec1;
							maximum = outvec2;
						}
						
						refvec = FPos[(int)FInd[i][j].Y];
						
						Vector3.Minimize(ref minimum, ref refvec, out outvec1);
						Vector3.Maximize(ref maximum, ref refvec, out outvec2);
						minimum = outvec1;
						maximum = outvec2;
						
						refvec = FPos[(int)FInd[i][j].Z];
						
						Vector3.Minimize(ref minimum, ref refvec, out outvec1);
						Vector3.Maximize(ref maximum, ref refvec, out outvec2);
						minimum = outvec1;
						maximum = outvec2;
					}
					// The centre is the box midpoint, e.g. min (0,0,0) and max (2,4,0) give
					// (1,2,0).
					FCen[i] = new Vector3D((minimum.X+maximum.X)/2.0, 
					                       (minimum.Y+maximum.Y)/2.0, 
					                       (minimum.Z+maximum.Z)/2.0);
				}
				
				m.UnlockAttributeBuffer();
				m.UnlockIndexBuffer();
			}
			
			return m;
		}
    	
		protected override void UpdateMesh(Mesh mesh) 
		{
			DataStream d = mesh.LockVertexBuffer(0);
			int n = Math.Max(FPos.SliceCount,FNorm.SliceCount);
			n = Math.Max(n, FTexcd.SliceCount);
			
			// The buffer is only rewritten when the vertex count matches; otherwise reinit is set.
			if(mesh.VertexCount==n) {
				for (int i = 0; i < mesh.VertexCount; i++) {
					d.Write(FPos[i]);
					d.Write(FNorm[i]);
					d.Write(FTexcd[i]);
				}
			}
			else {
				// reinitialize if number of vertices diffs
				reinit = true;
			}
			
			mesh.UnlockVertexBuffer();
		}
	}
}
