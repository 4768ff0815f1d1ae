/// <summary>
/// Wraps a pushed player speech message: url and roleId are set only through parse and read-only
/// after, while state, copied from pingbiState, can change.
/// </summary>
public class PlayerSpeakVO {
	private string mUrl;
	private long mRoleId;
	private int mState;

	public PlayerSpeakVO(){
	}

	public string url{
		get{ return mUrl; }
	}

	public long roleId{
		get{ return mRoleId; }
	}

	public int state{
		get{ return mState; }
		set{ mState = value; }
	}

	public static PlayerSpeakVO parse(GS2CPushPlayerSpeak st){
		PlayerSpeakVO vo = new PlayerSpeakVO ();
		vo.mRoleId = st.playerId;
		vo.mUrl = st.fileId;
		vo.mState = st.pingbiState;
		return vo;
	}
}
