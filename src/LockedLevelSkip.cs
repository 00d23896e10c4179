using UnityEngine;

/// <summary>
/// The screen that offers an ad to skip a locked level.
/// </summary>
public class LockedLevelSkip : MonoBehaviour
{
    public GameObject adFailPanel;

    public void DisplayAdFailPanel()
    {
        adFailPanel.SetActive(true);
    }
}
