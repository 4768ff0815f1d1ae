using System;
using System.Collections.Generic;
using System.Net;
using PokeSockets;
using UnityEngine;

/// <summary>
/// Team-battle voice. The speaker's recording is sent in pieces to the voice server through
/// UdpClientManager, laid out as MicInfo reads it (opCode 1, role id, sample offset, 16-bit
/// samples); voice received from teammates is played in arrival order. Registering tells the voice
/// server this player's room and team (opCode 2, role id, room id, team id); unregistering is
/// opCode 3.
/// </summary>
public class MicroPhoneTool : MonoBehaviour
{
    private const int FREQUENCY = 8000;
    private const int PIECE_SAMPLES = 1000;
    /// <summary>
    /// Seconds without voice after which a teammate's speech counts as finished.
    /// </summary>
    private const float RECEIVE_END_TIME = 2f;

    public long roleId;
    public int roomId;
    public int teamId;

    private IPEndPoint mVoiceEp;
    private AudioSource mAudioSource;
    private AudioClip mRecordClip;
    private bool mIsRecording;
    private int mRecordPos;
    private int mRecordSamples;
    private bool mIsReceiving;
    private float mLastReceiveTime;
    private Queue<AudioClip> mPlayQueue = new Queue<AudioClip>();

    public void init()
    {
        if (mAudioSource == null)
        {
            mAudioSource = gameObject.AddComponent<AudioSource>();
        }
        mIsRecording = false;
        mIsReceiving = false;
        mPlayQueue.Clear();
    }

    public void setIpInfo(string ip, int port)
    {
        try
        {
            mVoiceEp = new IPEndPoint(Dns.GetHostAddresses(ip)[0], port);
        }
        catch (Exception e)
        {
            Debug.Log("voice address " + ip + " " + e.Message);
            mVoiceEp = null;
        }
    }

    public void registerMic()
    {
        GBinaryWriter writer = new GBinaryWriter();
        writer.WriteByte(2);
        writer.WriteInt64(roleId);
        writer.WriteInt32(roomId);
        writer.WriteInt32(teamId);
        send(writer);
    }

    public void unregisterMic()
    {
        GBinaryWriter writer = new GBinaryWriter();
        writer.WriteByte(3);
        writer.WriteInt64(roleId);
        writer.WriteInt32(roomId);
        writer.WriteInt32(teamId);
        send(writer);
    }

    /// <summary>
    /// No permission prompt stands between this player and the microphone.
    /// </summary>
    public void testMic()
    {
        Common.facade.SendNotification(GameNote.GM_HAS_PERMISSION);
    }

    /// <summary>
    /// The music is turned down while speaking; mv_speak_end turns it back up.
    /// </summary>
    public void startMic()
    {
        Common.audio.muteBGM(true);
    }

    public void StartRecordMic(uint seconds)
    {
        mRecordClip = Microphone.Start(null, false, (int)seconds, FREQUENCY);
        if (mRecordClip == null)
        {
            Common.facade.SendNotification(SpeakNote.MV_SPEAK_END);
            return;
        }
        mRecordPos = 0;
        mRecordSamples = (int)seconds * FREQUENCY;
        mIsRecording = true;
    }

    public void StartReciveNetSpeak()
    {
        Common.audio.muteBGM(true);
        mPlayQueue.Clear();
        mIsReceiving = true;
        mLastReceiveTime = Time.realtimeSinceStartup;
    }

    public void stopRecieve()
    {
        mIsReceiving = false;
        mPlayQueue.Clear();
        if (mAudioSource != null)
        {
            mAudioSource.Stop();
        }
    }

    /// <summary>
    /// A piece of a teammate's speech; this player's own voice coming back is not played.
    /// </summary>
    public void ReceiveMic(MicInfo info)
    {
        if (!mIsReceiving || info.PlayerID == roleId)
        {
            return;
        }
        float[] samples = new float[info.Datas.Length / 2];
        for (int i = 0; i < samples.Length; i++)
        {
            short s = (short)((info.Datas[i * 2] << 8) | info.Datas[i * 2 + 1]);
            samples[i] = s / 32767f;
        }
        if (samples.Length > 0)
        {
            AudioClip clip = AudioClip.Create("mic" + info.offset, samples.Length, 1, FREQUENCY, false);
            clip.SetData(samples, 0);
            mPlayQueue.Enqueue(clip);
        }
        mLastReceiveTime = Time.realtimeSinceStartup;
    }

    private void Update()
    {
        if (mIsRecording)
        {
            bool isEnd = !Microphone.IsRecording(null);
            int pos = isEnd ? mRecordSamples : Microphone.GetPosition(null);
            while (pos - mRecordPos > 0)
            {
                int count = Math.Min(pos - mRecordPos, PIECE_SAMPLES);
                sendVoice(mRecordPos, count);
                mRecordPos += count;
            }
            if (isEnd)
            {
                Microphone.End(null);
                mIsRecording = false;
                Common.facade.SendNotification(SpeakNote.MV_SPEAK_END);
            }
        }
        if (mIsReceiving && mAudioSource != null && !mAudioSource.isPlaying)
        {
            if (mPlayQueue.Count > 0)
            {
                mAudioSource.clip = mPlayQueue.Dequeue();
                mAudioSource.Play();
            }
            else if (Time.realtimeSinceStartup - mLastReceiveTime > RECEIVE_END_TIME)
            {
                mIsReceiving = false;
                Common.facade.SendNotification(SpeakNote.MV_SPEAK_END);
            }
        }
    }

    private void sendVoice(int offset, int count)
    {
        float[] samples = new float[count];
        mRecordClip.GetData(samples, offset);
        GBinaryWriter writer = new GBinaryWriter();
        writer.WriteByte(1);
        writer.WriteInt64(roleId);
        writer.WriteInt32(offset);
        for (int i = 0; i < count; i++)
        {
            writer.WriteShort((int)(Math.Max(-1f, Math.Min(1f, samples[i])) * 32767));
        }
        send(writer);
    }

    private void send(GBinaryWriter writer)
    {
        if (mVoiceEp != null && Common.udpClient != null)
        {
            Common.udpClient.Send(writer.buff.ToArray(), mVoiceEp);
        }
    }
}
