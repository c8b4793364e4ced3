/*
 * Holds the static int achievement_12, one value shared by all code.
 */
using UnityEngine;

public class script_musicalfaces : MonoBehaviour
{
    public static int achievement_12;
}
