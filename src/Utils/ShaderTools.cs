/*
 * Static helpers that re-resolve material shaders by name and swap materials across renderer
 * hierarchies. The ForceShaderSpecify methods walk every Transform under the found objects,
 * inactive ones included. For every non-null shared material, they reassign Shader.Find of that
 * material's current shader name, rebinding it to the shader of that name available at runtime.
 * ChangeMat and ChangeMat2 copy a template material for each renderer and assign the copy.
 * ChangeMat keeps the renderer's old _MainTex, while ChangeMat2 can replace a single material
 * slot.
 */
using melbeVo;
using UnityEngine;

namespace melbeVo.Utils
{
    public class ShaderTools
    {
        // tag: 如 “Beauty”等
        public static void ForceShaderSpecifyByTag(string tag)
        {
            GameObject[] gameObjects = GameObject.FindGameObjectsWithTag(tag);

            if (gameObjects == null)
            {
                return;
            }

            if (gameObjects != null && gameObjects.Length < 1)
            {
                return;
            }

            for (int i = 0; i < gameObjects.Length; i++)
            {
                // Passing true includes inactive children, and the result also contains the root
                // object's own Transform.
                Transform[] trans = gameObjects[i].GetComponentsInChildren<Transform>(true);

                foreach (Transform tra in trans)
                {
                    if (tra.gameObject.GetComponent<Renderer>() != null)
                    {
                        // sharedMaterials are material assets shared by every renderer that uses
                        // them, so reassigning a shader here affects all of those users.
                        foreach (Material mat in tra.gameObject.GetComponent<Renderer>().sharedMaterials)
                        {
                            if (mat == null)
                                continue;

                            string shaderName = mat.shader.name;

                            SpecifyShader(mat, shaderName);
                        }
                    }
                }
            }
        }

        public static void ForceShaderSpecifyByName(string name)
        {
            // GameObject.Find returns only an active object, the first one that matches the name.
            GameObject gameObject = GameObject.Find(name);

            if (gameObject == null)
            {
                return;
            }

            Transform[] trans = gameObject.GetComponentsInChildren<Transform>(true);

            foreach (Transform tra in trans)
            {
                if (tra.gameObject.GetComponent<Renderer>() != null)
                {
                    foreach (Material mat in tra.gameObject.GetComponent<Renderer>().sharedMaterials)
                    {
                        if (mat == null)
                            continue;

                        string shaderName = mat.shader.name;

                        SpecifyShader(mat, shaderName);
                    }
                }
            }
        }

        public static void ForceShaderSpecifyObj(GameObject gameObject)
        {
            if (gameObject == null)
            {
                return;
            }

            Transform[] trans = gameObject.GetComponentsInChildren<Transform>(true);

            foreach (Transform tra in trans)
            {
                if (tra.gameObject.GetComponent<Renderer>() != null)
                {
                    foreach (Material mat in tra.gameObject.GetComponent<Renderer>().sharedMaterials)
                    {
                        if (mat == null)
                            continue;

                        string shaderName = mat.shader.name;

                        SpecifyShader(mat, shaderName);
                    }
                }
            }
        }

        public static void SpecifyShader(Material mat, string shaderName)
        {
            // Shader.Find returns null when no shader with that name is available at runtime.
            mat.shader = Shader.Find(shaderName);
        }

        public static void ChangeMat(GameObject gameObject, Material mat, int specifyIndex = -1)
        {
            Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>(true);

            for (int i = 0; i < renderers.Length; i++)
            {
                // Here specifyIndex selects a renderer, not a material slot: -1 changes every
                // renderer, while 2 changes only the third renderer found; an index past the end
                // changes nothing.
                if (specifyIndex == -1 || specifyIndex == i)
                {
                    Renderer rend = renderers[i];

                    // sharedMaterial is the renderer's first material slot, and its _MainTex is
                    // carried over onto the copy.
                    Material renderMat = rend.sharedMaterial;
                    
                    // A new copy for each renderer lets every renderer keep its own texture.
                    Material tempMat = new Material(mat);
                    tempMat.SetTexture("_MainTex", renderMat.GetTexture("_MainTex"));

                    SpecifyShader(tempMat, tempMat.shader.name);

                    if (Facade.isDebug)
                    {
                        DebugTool.LogYellow("MAT SHADER: " + tempMat.shader.name);
                    }

                    // The material setter replaces only the renderer's first slot with the copy.
                    rend.material = tempMat;
                }
            }
        }

        public static void ChangeMat2(GameObject gameObject, Material mat, int specifyIndex = -1)
        {
            Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>(true);

            for (int i = 0; i < renderers.Length; i++)
            {
                Renderer rend = renderers[i];

                Material tempMat = new Material(mat);

                SpecifyShader(tempMat, tempMat.shader.name);

                // In ChangeMat2, specifyIndex is a material slot applied on every renderer, and
                // renderers with too few slots are skipped; for example, index 1 skips renderers
                // that have a single material.
                if (specifyIndex != -1)
                {
                    if (specifyIndex >= rend.sharedMaterials.Length)
                    {
                        continue;
                    }

                    // The materials getter returns an array copy, so the changed slot only takes
                    // effect once the array is assigned back.
                    Material[] newMats = rend.materials;

                    newMats[specifyIndex] = tempMat;

                    rend.materials = newMats;

                    if (Facade.isDebug)
                    {
                        DebugTool.LogYellow("MAT SHADER: " + tempMat.shader.name);
                    }
                }
                else
                {
                    // With no index, the copy replaces only the first slot.
                    rend.material = tempMat;
                }
            }
        }
    }
}
