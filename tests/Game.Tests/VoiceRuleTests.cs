using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// BattleModel's handling of the voice replies, delivered as GameServer delivers them: the
    /// decoder's notice name with the RemoteMessageVO as body.
    /// </summary>
    public class VoiceRuleTests
    {
        // A refused sign tells GameViewWin not to record (it frees the speak button again); a
        // granted one starts the recording.
        [Fact]
        public void SpeakSignAnswerSaysWhetherToRecord()
        {
            RuleFacade.WithModel<BattleModel>((model, log) =>
            {
                RuleFacade.Deliver(2401, 1, null);
                RuleFacade.Deliver(2401, 0, new GS2CGetSpeakSignBack(string.Empty, string.Empty));
                Assert.Equal(new object[] { false, true }, log.notes.ConvertAll(n => n.Body));
            }, "mv_get_speak_sign_succ");
        }

        // The flag changes only with the server's answer: a refused change leaves voice as it was
        // and the toggles unturned.
        [Fact]
        public void VoiceFlagChangesOnlyWhenTheServerAgrees()
        {
            int flag = Common.voiceFlag;
            try
            {
                RuleFacade.WithModel<BattleModel>((model, log) =>
                {
                    Common.voiceFlag = 0;
                    RuleFacade.Deliver(2504, 1, null);
                    Assert.Equal(0, Common.voiceFlag);
                    Assert.Empty(log.notes);
                    RuleFacade.Deliver(2504, 0, new GS2CSetVoiceFlagBack(1));
                    Assert.Equal(1, Common.voiceFlag);
                    Assert.Single(log.notes);
                }, "mv_voice_flag_back_succ");
            }
            finally
            {
                Common.voiceFlag = flag;
            }
        }
    }
}
