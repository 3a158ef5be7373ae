// Stand-in for the recycling list view: it draws nothing and counts the refreshes asked of it.
using UnityEngine;

public class LoopScrollRect : MonoBehaviour
{
    public int refreshCount;

    public void RefreshCells() { refreshCount++; }
}
