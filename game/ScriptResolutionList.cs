/*
 * Declares an empty plain class that holds no fields or methods.
 */
using UnityEngine;

public class ScriptResolutionList {
}
