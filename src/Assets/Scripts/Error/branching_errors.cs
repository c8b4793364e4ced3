/*
 * Declares a Unity component whose only member is the static integer achievement_23.
 */
using UnityEngine;

public class branchingErrors : MonoBehaviour
{
    public static int achievement_23;
}
