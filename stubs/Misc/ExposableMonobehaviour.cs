// Stand-in for the "expose properties in the inspector" editor helper, not rebuilt here: there is no inspector.
using System;
using UnityEngine;

public class ExposableMonobehaviour : MonoBehaviour { }

[AttributeUsage(AttributeTargets.Property)]
public class ExposePropertyAttribute : Attribute { }
