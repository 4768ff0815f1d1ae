/*
 * Base class for UI windows: holds the window's name, the window it was opened from, a hidden flag
 * and a window kind, plus empty OnShow/OnHide hooks that subclasses override.
 */
using UnityEngine;

public abstract class GWindow : MonoBehaviour
{
	public string preWin = string.Empty;	//当前窗口展开的来源窗口
	public string winName = string.Empty;	
	public bool isHidden = true;
	public GWinType winType = GWinType.Win;
	public enum GWinType{
		Popup,Win,MainUI
	}
	
	public virtual void OnShow(object data = null){
		
	}
	public virtual void OnHide(){
		
	}
}
