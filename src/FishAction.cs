/*
 * A Unity component whose only state is a public isDie flag, false when created.
 */
using UnityEngine;

public class FishAction : MonoBehaviour {

    public bool isDie = false;
}
