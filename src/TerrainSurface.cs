using UnityEngine;

public class TerrainSurface : MonoBehaviour {
	
	public static float[] GetTextureMix (Vector3 worldPos) {          

		// returns an array containing the relative mix of textures
		// on the main terrain
		// at this world position.
		
		// The number of values in the array will equal the number
		// of textures added to the terrrain.
		
		Terrain terrain = Terrain.activeTerrain;
		
		if(terrain==null) {
			return null;
		} 
		
		TerrainData terrainData = terrain.terrainData;
		Vector3 terrainPos = terrain.transform.position;
		
		if(terrainData == null) {
			return null;
		}
		
		// Maps world XZ to alphamap cells. For example, x 50 on a 100-wide terrain at 0 with
		// alphamap width 512 gives cell 256. The cast truncates.
		int mapX = (int)(((worldPos.x - terrainPos.x) / terrainData.size.x) * terrainData.alphamapWidth);
		int mapZ = (int)(((worldPos.z - terrainPos.z) / terrainData.size.z) * terrainData.alphamapHeight); 
		
		// get the mix at this point      
		float[,,] splatmapData = terrainData.GetAlphamaps(mapX, mapZ, 1, 1 );
		
		// extract the 3D array data to a 1D array:
		float[] cellMix = new float[splatmapData.GetUpperBound(2) + 1];
		
		// A 1x1 read leaves only the layer axis, so there is one weight per terrain texture.
		for(int n=0; n < cellMix.Length;n++){
			cellMix[n] = splatmapData[0,0,n];
		}
		return cellMix; 
	}
	
	public static int GetMainTexture (Vector3 worldPos) {

		// returns the zero-based index of the most dominant
		// texture
		// on the main terrain at this world position.
		
		float[] mix = GetTextureMix(worldPos);
		
		if(mix == null) {
			return 0;
		}
		
		// Because the search starts at zero, ties keep the lower index, and an all-zero or missing
		// mix returns 0.
		float maxMix = 0;
		int maxIndex =0;
		
		// loop through each mix value and find the maximum
		for(int n=0; n < mix.Length; n++){
			if ( mix[n] > maxMix ){
				maxIndex = n;
                maxMix = mix[n];
            }
		}
		return maxIndex;
	}
}
