/*
 * Runs a one-shot effect. Start pushes its render queue onto every child particle and mesh
 * renderer. playEffect stores a callback and starts a timer, and Update fires that callback once,
 * at triggerTime or when the particle system stops, destroying the object at destroyTime or on
 * stop. Create and CreateAndReturn load the asset, attach it under a parent and call playEffect.
 */
using UnityEngine;

public class SkillEffect : MonoBehaviour {
    public bool looping;
    public bool isAnimation;
    private MyTools.CallBack mTriggerCall;
    private ParticleSystem mEffect;
    private bool mHasTriggered;
    private bool mPlaying;
    private float mStartPlayTime;
    public float  triggerTime;
    public float  destroyTime;
    public float flySpeed;
    public int renderQueue = 4000;

    void Start(){
        ParticleSystem[] tmp = this.transform.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < tmp.Length; i++) {
            tmp[i].renderer.material.renderQueue = renderQueue;
            // Sorting order is the queue minus 3000, so the default 4000 gives 1000 and the 3001
            // set by MyTools.InitEffect gives 1.
            tmp[i].renderer.sortingOrder = renderQueue-3000;
        }
        MeshRenderer[] tmp2 = this.transform.GetComponentsInChildren<MeshRenderer>();
        for (int i = 0; i < tmp2.Length; i++) {
            tmp2[i].material.renderQueue = renderQueue;
            tmp2[i].sortingOrder = renderQueue-3000;
        }
    }

    public void playEffect(MyTools.CallBack triggerCall){
        mTriggerCall = triggerCall;
        // realtimeSinceStartup keeps both timers independent of Time.timeScale.
        mStartPlayTime = Time.realtimeSinceStartup;
        // Only a ParticleSystem on this object is watched; without one, mEffect stays null and the
        // stop branch in Update never runs.
        mEffect = this.GetComponent<ParticleSystem>();
        mPlaying = true;
        mHasTriggered = false;
    }

    void Update( ){
        // Nothing runs before playEffect, and looping effects never trigger or self-destroy here.
        if (!mPlaying || this.looping) {
            return;
        }
        // A destroyTime of 0 turns off the timed destroy.
        if (this.destroyTime != 0 && Time.realtimeSinceStartup - mStartPlayTime >= this.destroyTime){
            MyTools.Destroy(this.gameObject);
        }
        //还没出发过回调函数，并且时间已经到了
        if (!mHasTriggered && Time.realtimeSinceStartup - mStartPlayTime >= this.triggerTime){
            // A triggerTime of 0 fires the callback on the first Update after playEffect.
            mHasTriggered = true;
            if (mTriggerCall != null) {
                mTriggerCall();
            }
            mTriggerCall = null;
        }
        if (mEffect != null && !mEffect.isPlaying){
            //结算了，没有出发回调函数，但是有回调函数
            if (!mHasTriggered 
                && mTriggerCall != null && mTriggerCall.Target.ToString() != "null") {
                mTriggerCall();
            }
            mTriggerCall = null;
            if (isAnimation) {
                MyTools.Destroy(this.gameObject);
            }
            if (mEffect != null){
                MyTools.Destroy(this.gameObject);
            }
            mPlaying = false;
        }
    }
    
    public static void Create(string fxName,MyTools.CallBack callFun,GameObject parent){
        if (parent == null) {
            return;
        }
        SkillEffect effect = null;
        // Parenting and playing happen inside the load callback, so they wait for the asset to
        // arrive.
        Common.res.GetUIFx(fxName,asset=>{
            effect = ((GameObject)asset).GetComponent<SkillEffect>();
            effect.transform.parent = parent.transform;
            effect.transform.localPosition = Vector3.zero;
            if (effect.isAnimation) {
                effect.transform.localScale = Vector3.one;
            }
            effect.playEffect(callFun);
            return;
        });
    }
    
    public static GameObject CreateAndReturn(string fxName,MyTools.CallBack callFun,GameObject parent){
        SkillEffect effect = null;
        GameObject go = null;
        Common.res.GetUIFx(fxName,asset=>{
            go = (GameObject)asset;
            effect = ((GameObject)asset).GetComponent<SkillEffect>();
            effect.transform.parent = parent.transform;
            effect.transform.localPosition = Vector3.zero;
            if (effect.isAnimation) {
                effect.transform.localScale = Vector3.one;
            }

            effect.playEffect(callFun);
            return;
        });
        // go is assigned in the callback, so this is non-null only if GetUIFx invokes it before
        // returning.
        return go;
    }
}
