/*
 * Each frame, Escape opens a quit prompt, or closes that alert if it is already open; confirming
 * the prompt quits the application.
 */
using UnityEngine;

public class ApplicationQuit : MonoBehaviour {
	
	public ApplicationQuit(){}
	
	float lastSetTime;
	int lasttype = -1;
	void Awake()
    {

    }
	
	void Update()
	{
		 if(Input.GetKeyDown(KeyCode.Escape)){
			if(!Common.ui.IsSysPopupWinOpen("UI/Common/Alert")){
	    		Alert.ShowAlert(new Alert.AlertResultHandler(callBack),Lang.Get("quit_tip"),true,false);
			}else{
				Common.ui.CloseSysPopupWin("UI/Common/Alert");
			}
	     }
	}

	void callBack(int isOk){
		if(isOk == 1){
			Application.Quit();
		}
	}
}
