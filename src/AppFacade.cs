/*
 * Gives the framework facade a lazily created single instance and registers one model object per
 * game area, each under a string name. RegisterModels is meant to run on the instance returned by
 * Instance().
 */
using UnityEngine;

public class AppFacade : Game.FrameWork.Core.Facade
{
	//构造函数
	private AppFacade() { } 
	
	//单件模式
	private static AppFacade _instance = null;//单件模式成员属性

	/// <summary>
	/// Creates the facade on first call and returns the same object afterwards, until
	/// DestroyInstance clears it.
	/// </summary>
	public static AppFacade Instance() {
		if (_instance == null) {
			_instance = new AppFacade();
		}
		return _instance;
	} 
	
	//清除单件模式引用
	public static void DestroyInstance() {
		// After this, the next Instance() call constructs a new facade, and RegisterModels must
		// run on it again.
		_instance = null;
	}
	
	
	//注册MODEL层的代理
	public void RegisterModels(){
		// Registers thirteen new model instances; the string keys are the names used to look them
		// up.
		this.RegisterModel("StaticDataModel", new StaticDataModel());
		this.RegisterModel("BattleModel", new BattleModel());
		this.RegisterModel("InfoModel", new InfoModel());
		this.RegisterModel("RankModel", new RankModel());
		this.RegisterModel("FriendModel", new FriendModel());
		this.RegisterModel("TeamModel", new TeamModel());
		this.RegisterModel("StoreModel", new StoreModel());
		this.RegisterModel("MsgModel", new MsgModel());
		this.RegisterModel("PaymentModel", new PaymentModel());
		this.RegisterModel("ChatModel", new ChatModel());
		this.RegisterModel("EvolveModel", new EvolveModel());
		this.RegisterModel("ActivityModel", new ActivityModel());
		this.RegisterModel("MailModel", new MailModel());
	}
}
