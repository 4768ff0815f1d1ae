/*
 * Runs work on Unity's main thread or on the thread pool through a single self-created GameObject
 * component. QueueOnMainThread puts actions in an immediate queue or a time-stamped delayed list,
 * and both are guarded by locks. RunAsync and QueueOnOneAction fill plain queues. Each Update
 * drains all immediate actions and runs the delayed ones whose time has come. It then hands at
 * most one async action to the thread pool while fewer than maxThreads are running, and runs one
 * action from the one-action queue. The static currentTime lets callers on other threads compute
 * due times.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Threading;
using System.Linq;

public class Loom : MonoBehaviour
{
    public static int maxThreads = 1;
    /// <summary>
    /// Count of async actions running on pool threads; Update increments it and RunAction
    /// decrements it with Interlocked.
    /// </summary>
    static int numThreads;

    Queue<Action> AsyncActions = new Queue<Action>();
    public struct DelayedQueueItem
    {
        public float time;
        public Action action;
    }
    
    List<DelayedQueueItem> _currentDelayed = new List<DelayedQueueItem>();
    
    Queue<Action> OneActionQueue = new Queue<Action>();

    Queue<Action> _actions = new Queue<Action>();
    List<DelayedQueueItem> _delayed = new List<DelayedQueueItem>();
    

    
    private static Loom _current;

    private static bool initialized;

    // Time.time as last read on the main thread, for callers on other threads.
    private static volatile float currentTime;

    public static Loom Current {
      get
      {
            Initialize();
            return _current;
      }
    }
    public static void Clear()
    {
        if (_current != null)
        {
            _current._actions.Clear();
            _current._delayed.Clear();
        }
    }

    public static void Initialize()
    {
        if (!initialized)
        {
            

            // Outside play mode nothing is created and initialized stays false, so Current returns
            // whatever _current holds, possibly null.
            if (!Application.isPlaying)
                return;

            initialized = true;
            GameObject g = new GameObject("Loom");
            _current = g.AddComponent<Loom>();

            //ThreadPool
            ThreadPool.SetMaxThreads(20, 20);
            ThreadPool.SetMinThreads(10, 10);
            
        }

    }

  
    public static void QueueOnMainThread(Action action)
    {
        QueueOnMainThread(action, 0f);
    }
    public static void QueueOnMainThread(Action action, float time)
    {
        if (time != 0)
        {
            lock (Current._delayed)
            {
                // The due time is relative to the last main-thread time: with currentTime 10.0 and
                // time 2.5, the action runs in the first Update where Time.time is at least 12.5.
                Current._delayed.Add(new DelayedQueueItem { time = currentTime + time, action = action });
            }
        }
        else
        {
            lock (Current._actions)
            {
                Current._actions.Enqueue(action);
            }
        }
    }

    public static void QueueOnOneAction(Action ac)
    {
        
        Initialize();
        if (Current != null)
        {
            Current.OneActionQueue.Enqueue(ac);
        }
    }

    static void RunAction(object action)
    {
      
            // Exceptions from the action are discarded, so the finally block always frees the
            // thread slot.
            try
            {
                ((Action)action)();
            }
            catch
            {

            }
            finally
            {
                Interlocked.Decrement(ref numThreads);
            }


       
       
    }
    public static void RunAsync(Action a)
    {
        Initialize();
        
        Current.AsyncActions.Enqueue(a);
        
        
    }

    void Awake()
    {
        _current = this;
        initialized = true;
        currentTime = Time.time;
    }
    
    void OnDisable()
    {
        if (_current == this)
        {

            _current = null;
            initialized = false;
        }
    }
  
    
    // Update is called once per frame
    void Update()
    {
      currentTime = Time.time;
      if (_actions.Count > 0)
      {
        lock (_actions)
        {
          // The count is taken before the loop starts. An action that queues another main-thread
          // action from inside the loop therefore has the new one run next frame; the lock is
          // re-entrant for the main thread.
          count = _actions.Count;
          while (count-- > 0)
          {
            Action action = _actions.Dequeue();
            action();
          }
        }
      }
      if (_delayed.Count > 0)
      {
        lock (_delayed)
        {
          _currentDelayed.Clear();
          _currentDelayed.AddRange(_delayed.Where(d => d.time <= Time.time));
          foreach (var item in _currentDelayed)
            _delayed.Remove(item);
        }

        // Due delayed actions run after the lock is released, so other threads adding delayed
        // items are not blocked while these actions run.
        foreach (var delayed in _currentDelayed)
        {
          delayed.action();
        }
      }
      if(AsyncActions.Count > 0 && numThreads < maxThreads)
      {
        Interlocked.Increment(ref numThreads);
        ThreadPool.QueueUserWorkItem(RunAction, AsyncActions.Dequeue());
      }
      if (OneActionQueue.Count > 0)
      {
          OneActionQueue.Dequeue()();
      }


    }
  

    private int count;
}
