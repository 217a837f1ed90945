/*
 * Handles a memory warning message by logging it, forcing a garbage collection, then unloading
 * assets that are no longer referenced.
 */
using System;
using UnityEngine;

public class MemoryWarningReciever : MonoBehaviour
{
    public void DidReceiveMemoryWarning(string message)
    {
       print("メモリやばいってよ:" + message);
       print("GCするよ");        
       System.GC.Collect();
       //使ってなさそうなアセットをアンロードする
       print("使ってなさそうなアセットを開放するよ");        
       Resources.UnloadUnusedAssets();
    }
}
