/*
 * Creates one DontSave Material per shader name on first Get, returns the cached one after that,
 * and destroys every cached material on Dispose.
 */
namespace UnityEngine.PostProcessing
{
using System;
using System.Collections.Generic;

public sealed class MaterialFactory : IDisposable
{
    Dictionary<string, Material> m_Materials;

    public MaterialFactory()
    {
        m_Materials = new Dictionary<string, Material>();
    }

    public Material Get(string shaderName)
    {
        Material material;

        if (!m_Materials.TryGetValue(shaderName, out material))
        {
            Shader shader = Shader.Find(shaderName);

            // An unknown shader name throws, and nothing is cached.
            if (shader == null)
                throw new ArgumentException(string.Format("Shader not found ({0})", shaderName));

            // The name keeps the text after the last slash, so "Hidden/FX/Bloom" gives "PostFX -
            // Bloom"; with no slash, LastIndexOf returns -1 and the whole name is kept.
            material = new Material(shader)
            {
                name = string.Format("PostFX - {0}", shaderName.Substring(shaderName.LastIndexOf("/") + 1)),
                hideFlags = HideFlags.DontSave
            };

            m_Materials.Add(shaderName, material);
        }

        return material;
    }

    public void Dispose()
    {
        var enumerator = m_Materials.GetEnumerator();

        while (enumerator.MoveNext())
        {
            Material material = enumerator.Current.Value;
            GraphicsUtils.Destroy(material);
        }

        // Clearing makes a later Get build fresh materials instead of returning destroyed ones.
        m_Materials.Clear();
    }
}
}
