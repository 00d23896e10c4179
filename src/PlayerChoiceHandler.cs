using UnityEngine;

/// <summary>
/// The player selection menu: its texture buttons and the player model that wears the texture.
/// </summary>
public class PlayerChoiceHandler : MonoBehaviour
{
    // The texture shown in the menu.
    public int tempIndex;
    public Texture2D[] playerTextures;
    // One lock for each texture button.
    public GameObject[] textureLocks;
    public Renderer playerModel;

    public void UpdateTextureButtons()
    {
        for (int i = 0; i < textureLocks.Length; i++)
        {
            textureLocks[i].SetActive(!UserPrefs.playerTextures[i]);
        }
    }

    public void AssignTextureAfterRewardedAd()
    {
        playerModel.material.mainTexture = playerTextures[Variables.selectedTextureIndex];
    }
}
