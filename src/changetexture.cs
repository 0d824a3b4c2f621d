using UnityEngine;

public class changetexture : MonoBehaviour
{
    public Texture2D[] TerrainTextures;
    public TerrainData terraindata;
    public Terrain terrain;
    int n;
    public Texture2D[] Grasstex;
    int x, y, width, height, layerNum;
    public void CreateTerrain()
    {
        SplatPrototype[] splatTextures = new SplatPrototype[TerrainTextures.Length];
        for (int i = 0; i < TerrainTextures.Length; i++)
        {
            splatTextures[i] = new SplatPrototype();
            splatTextures[i].texture = TerrainTextures[n];
            splatTextures[i].tileSize = new Vector2(1, 1);
        }

        terraindata.splatPrototypes = splatTextures;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            CreateTerrain();
        }
    }
    void Awake()
    {
        int CurrentLevel = int.Parse(Application.loadedLevelName.Substring(5));
        if (CurrentLevel == 1)
        {
            n = 0;
            CreateTerrain();
            RemoveGrass(terrain);
        }
        if (CurrentLevel == 2)
        {
            n = 1;
            CreateTerrain();
        }
    }
    void RemoveGrass(Terrain t)
    {
        int[,] map = t.terrainData.GetDetailLayer(0, 0, t.terrainData.detailWidth, t.terrainData.detailHeight, 0);
        for (int x = 0; x < t.terrainData.detailHeight; x++)
        {
            for (int y = 0; y < t.terrainData.detailWidth; y++)
            {
                map[y, x] = 0;
            }
        }
        t.terrainData.SetDetailLayer(0, 0, 3, map);
    }

    static void UpdateTerrainTexture(TerrainData terrainData, int textureNumberFrom, int textureNumberTo)
    {
        float[,,] splatmapData = terrainData.GetAlphamaps(0, 0, terrainData.alphamapWidth, terrainData.alphamapHeight);

        for (int y = 0; y < terrainData.heightmapWidth; y++)
        {
            for (int x = 0; x < terrainData.heightmapHeight; x++)
            {
                // Set the destination texture on the texture map to the maximum opacity of the two source textures.
                splatmapData[y, x, textureNumberTo] = Mathf.Max(splatmapData[y, x, textureNumberFrom], splatmapData[y, x, textureNumberTo]);
                // Zero out the alpha of the source texture on the texture map.
                splatmapData[y, x, textureNumberFrom] = 0;
            }
        }

        // Finally, apply the changes to the data.
        // This will cause the terrain to reload the data if the alphamap resolution hasn't changed; otherwise it will recreate the terrain.
        terrainData.SetAlphamaps(0, 0, splatmapData);
    }
}
