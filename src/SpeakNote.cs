/// <summary>
/// Defines const string keys for voice playback, upload and speaking events, each value the field's
/// name in lower case.
/// </summary>
public class SpeakNote
{
    //网络消息
    public const string MV_PLAY_SOUND = "mv_play_sound";     //玩家播放音效

    public const string MV_SOUND_UPLOAD = "mv_sound_upload"; //推送服务器返回录音信息完成消息到C#

    //本地行为
    public const string MV_GET_SPEAK_SIGN_SUCC = "mv_get_speak_sign_succ";//获取喊话方式成功

    /// <summary>
    /// Paired with MV_ENABLE_SPEAK_BTN below; the two values differ only in disable versus enable.
    /// </summary>
    public const string MV_DISABLE_SPEAK_BTN = "mv_disable_speak_btn";//不可以执行返回按钮逻辑时，musk层显示

    public const string MV_ENABLE_SPEAK_BTN = "mv_enable_speak_btn";//可执行返回按钮逻辑时，隐藏musk层

    public const string MV_SPEAK_COIN_PRICE = "mv_speak_coin_price";//喊话花费行金币

    public const string MV_GUANZHU_SPEAKER_BACK = "mv_guanzhu_speaker_back";//假广

    public const string MV_SPEAK_END = "mv_speak_end";//喊话结束关闭面板消息

    /// <summary>
    /// Its value differs from MV_VOICE_PINBI_BACK_SUCC below only in flag versus pinbi.
    /// </summary>
    public const string MV_VOICE_FLAG_BACK_SUCC = "mv_voice_flag_back_succ";//震荡开启恢复返回成功

    public const string MV_VOICE_PINBI_BACK_SUCC = "mv_voice_pinbi_back_succ";//屏蔽返回成功
}
