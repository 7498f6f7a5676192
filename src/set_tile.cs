/*
 * When enabled, fills the UIGrid with tile copies and then lays out the grid once. In the battle
 * scene, the stage number picks the tile count, the tile prefab, and the grass and tree textures.
 * In the infinity scene it always uses eight copies of tiles[0].
 */
using UnityEngine;

public class set_tile : MonoBehaviour
{
    public GameObject[] tiles;
    public int tile_ea;

    public GameObject grass;
    public Texture2D[] grass_texture;

    public GameObject tree;
    public Texture2D[] tree_texture;
    void OnEnable()
    {
        if (Application.loadedLevelName == "battle")
        {
            // Adds one tile per five stages: stage 1 gives 8 tiles, and stage 12 gives 8 + 12/5 =
            // 10.
            tile_ea = 8 + gamest.Instance.now_stage / 5;
            //Texture
            grass.renderer.material.mainTexture = grass_texture[((gamest.Instance.now_stage - 1) / 20) % 6];
            // Theme index is ((now_stage − 1) / 20) % 6. Stages 1–20 use theme 0, stages 21–40 use
            // theme 1, and stage 121 wraps back to 0.
            tree.renderer.material.mainTexture = tree_texture[((gamest.Instance.now_stage - 1) / 20) % 6];

            for (int i = 0; i < tile_ea; i++)
            {
                // The prefab index is shifted by one, so battle never uses tiles[0], which the
                // infinity branch uses.
                GameObject tile = Instantiate(tiles[((gamest.Instance.now_stage - 1) / 20) % 6 + 1]) as GameObject;
                GetComponent<UIGrid>().AddChild(tile.transform);
            }
        }
        else if (Application.loadedLevelName == "infinity")
        {
            tile_ea = 8;
            
            for (int i = 0; i < tile_ea; i++)
            {
                GameObject tile = Instantiate(tiles[0]) as GameObject;
                GetComponent<UIGrid>().AddChild(tile.transform);
            }
        }
        // Runs after all children are added, in either scene.
        GetComponent<UIGrid>().Reposition();
    }

    void Update()
    {
    }
}
