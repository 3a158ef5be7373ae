/*
 * Hooks two buttons to smooth scrolling on Start. The scroll button moves the vertical and
 * horizontal adapters to item location over one second, each only if its data holds that index;
 * the other button scrolls the vertical list to locationScrollAndExpand and, when progress reaches
 * 1, clicks the expand component of that item's view holder if it is visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollToPanelUI : MonoBehaviour
{
    public ScrollRectItemsAdapterExample vert, hor;
    public int location;
    public int locationScrollAndExpand;
    public UnityEngine.UI.Button scroll, scrollExpand;

    void Start()
    {
        scroll.onClick.AddListener(() =>
        {
            if (vert.Data != null && vert.Data.Count > location)
            {
                vert.Adapter.SmoothScrollTo(location, 1f);
            }
            if (hor.Data != null && hor.Data.Count > location)
            {
                hor.Adapter.SmoothScrollTo(location, 1f);
            }
        });

        scrollExpand.onClick.AddListener(() =>
        {
            if (vert.Data != null && vert.Data.Count > locationScrollAndExpand)
            {
                vert.Adapter.SmoothScrollTo(locationScrollAndExpand, 1f, progress =>
                {
                    // Expanding waits for the finished scroll so that the item is in view.
                    if (progress == 1)
                    {
                        ScrollRectItemsAdapterExample.MyItemsViewHolder vh = vert.Adapter.GetItemViewsHolderIfVisible(locationScrollAndExpand) as ScrollRectItemsAdapterExample.MyItemsViewHolder;
                        if (vh != null && vh.expandOnCollapseComponent != null)
                            vh.expandOnCollapseComponent.OnClicked();
                    }

                    return true;
                });
            }
        });            
    }
}
