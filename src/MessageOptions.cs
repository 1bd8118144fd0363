/*
 * Holds lists of messages and typed values that Unity can serialize; besides None, the ValueType
 * members match the value lists by type: obj, text, num, vect2 and vect3.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MessageOptions
{
    public List<string> message = new List<string>();
    public List<MessageOptions.ValueType> type = new List<MessageOptions.ValueType>();
    public List<UnityEngine.Object> obj = new List<UnityEngine.Object>();
    public List<string> text = new List<string>();
    public List<float> num = new List<float>();
    public List<UnityEngine.Vector2> vect2 = new List<UnityEngine.Vector2>();
    public List<UnityEngine.Vector3> vect3 = new List<UnityEngine.Vector3>();

    public enum ValueType
    {
        None,
        Object,
        Text,
        Numeric,
        Vector2,
        Vector3,
    }
}
