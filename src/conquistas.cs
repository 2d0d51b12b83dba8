/*
 * Component with a native function import declared and empty Start and Update.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class conquistas : MonoBehaviour
{
    [DllImport("C:\\dados\\steamWorks\\sdk\\redistributable_bin\\steam_api.dll")]
    private static extern int methodName(int b);

    void Start() {
    }

    void Update(){
        
    }
}
