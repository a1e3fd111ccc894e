/*
 * A component that carries an object array, Args, on its GameObject.
 */
using UnityEngine;

public class UIContext : MonoBehaviour {
    public object[] Args { get; set; }
}
