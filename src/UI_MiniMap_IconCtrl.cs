using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the mini-map icons as its children; hidden icons are not listed.
/// </summary>
public class UI_MiniMap_IconCtrl : MonoBehaviour
{
	public List<UI_MiniMap_Icon> GetIconList()
	{
		List<UI_MiniMap_Icon> iconList = new List<UI_MiniMap_Icon>();
		for(int i = 0; i < transform.childCount; i ++)
		{
			UI_MiniMap_Icon icon = transform.GetChild(i).GetComponent<UI_MiniMap_Icon>();
			if(icon != null && icon.gameObject.active)
			{
				iconList.Add(icon);
			}
		}
		return iconList;
	}
}
