// Stand-in for a scroll-view package's list adapter: a list of items of which visibleCount are in
// view from position on; SmoothScrollTo moves position over frames and reports progress up to 1.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScrollRectItemsAdapterExample : MonoBehaviour
{
    public List<string> Data = new List<string>();
    public int visibleCount = 5;
    public float position;
    readonly Dictionary<int, MyItemsViewHolder> holders = new Dictionary<int, MyItemsViewHolder>();

    public ScrollRectItemsAdapterExample Adapter { get { return this; } }

    public void SmoothScrollTo(int index, float duration, Func<float, bool> onProgress = null)
    {
        StartCoroutine(scroll(index, duration, onProgress));
    }

    IEnumerator scroll(int index, float duration, Func<float, bool> onProgress)
    {
        float start = position, elapsed = 0, progress = 0;
        while (progress < 1)
        {
            yield return null;
            elapsed += Engine.deltaTime;
            progress = Math.Min(1, elapsed / duration);
            position = start + (index - start) * progress;
            if (onProgress != null) onProgress(progress);
        }
    }

    public BaseItemViewsHolder GetItemViewsHolderIfVisible(int index)
    {
        // Visibility is a fixed window of visibleCount items from the rounded position; position
        // 2.6 with 5 shows 3 to 7. The real adapter decides from the laid-out viewport.
        int first = (int)Math.Round(position);
        if (index < first || index >= first + visibleCount) return null;
        if (!holders.ContainsKey(index)) holders[index] = new MyItemsViewHolder { expandOnCollapseComponent = new ExpandCollapseOnClick() };
        return holders[index];
    }

    public class BaseItemViewsHolder { }

    public class MyItemsViewHolder : BaseItemViewsHolder
    {
        public ExpandCollapseOnClick expandOnCollapseComponent;
    }

    public class ExpandCollapseOnClick
    {
        public bool expanded;

        public void OnClicked() { expanded = !expanded; }
    }
}
