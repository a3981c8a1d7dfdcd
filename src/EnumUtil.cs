/*
 * Generic enum helpers: one returns every declared value of T, the other picks one at random with
 * a freshly created System.Random.
 */
using UnityEngine;
using System;

public static class EnumUtil
{
    public static System.Array GetValues<T>()
    {
        return Enum.GetValues(typeof(T));
    }

    public static T GetOneRandom<T>()
    {

        System.Array  values = Enum.GetValues(typeof(T)) ;
        System.Random random = new System.Random() ;
        return (T)values.GetValue(random.Next(values.Length));
    }
}
