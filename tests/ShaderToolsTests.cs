/*
 * Tests ShaderTools on renderers built in code. The ForceShaderSpecify calls, whether by tag, by
 * name or by object, must rebind each material to the shader that Shader.Find returns for the same
 * name, including materials on inactive children. ChangeMat must give each renderer a copy of the
 * given material that keeps the renderer's own _MainTex. ChangeMat2 must replace only the indexed
 * slot, or the whole array when no index is given.
 */
using melbeVo.Utils;
using UnityEngine;
using Xunit;

namespace melbeVo.Tests
{
    public class ShaderToolsTests
    {
        /// <summary>
        /// Builds a GameObject with a Renderer whose shared materials are the given list. A null
        /// parent leaves it at the scene root; otherwise it becomes a child, so the tools' handling
        /// of children can be checked.
        /// </summary>
        static Renderer Part(string name, GameObject parent, params Material[] materials)
        {
            GameObject go = new GameObject(name);
            if (parent != null) { go.transform.SetParent(parent.transform); }
            Renderer renderer = go.AddComponent<Renderer>();
            renderer.sharedMaterials = materials;
            return renderer;
        }

        [Fact]
        public void ForceShaderSpecifyRebindsEveryMaterialInactiveChildrenToo()
        {
            Shader bundled = new Shader("J11/Bundled");
            Renderer tagged = Part("J11Tagged", null, new Material(bundled), new Material(bundled));
            tagged.gameObject.tag = "J11Tag";
            // The child is deactivated after parenting, so the tag lookup on its parent must still
            // reach inactive descendants.
            Renderer hidden = Part("J11Hidden", tagged.gameObject, new Material(bundled));
            hidden.gameObject.SetActive(false);
            Renderer named = Part("J11Named", null, new Material(bundled));
            Renderer given = Part("J11Given", null, new Material(bundled));

            ShaderTools.ForceShaderSpecifyByTag("J11Tag");
            ShaderTools.ForceShaderSpecifyByName("J11Named");
            ShaderTools.ForceShaderSpecifyObj(given.gameObject);

            Shader engine = Shader.Find("J11/Bundled");
            // Shader.Find must yield a different object from the shader the materials were built
            // with; otherwise the checks below would pass without any rebinding.
            Assert.NotSame(bundled, engine);
            Assert.All(new[] { tagged.sharedMaterials[0], tagged.sharedMaterials[1], hidden.sharedMaterial, named.sharedMaterial, given.sharedMaterial },
                material => Assert.Same(engine, material.shader));
        }

        [Fact]
        public void ChangeMatGivesEachRendererACopyKeepingItsMainTex()
        {
            Texture first = new Texture(), second = new Texture();
            Renderer root = Part("J11Mat", null, new Material(new Shader("J11/Old")));
            Renderer child = Part("J11MatChild", root.gameObject, new Material(new Shader("J11/Old")));
            root.sharedMaterial.SetTexture("_MainTex", first);
            child.sharedMaterial.SetTexture("_MainTex", second);
            Material skin = new Material(new Shader("J11/Skin"));

            // With index 1 only the child switches to J11/Skin and the root keeps J11/Old. Called
            // again without the index, the root changes as well.
            ShaderTools.ChangeMat(root.gameObject, skin, 1);
            Assert.Equal("J11/Old", root.material.shader.name);
            Assert.Equal("J11/Skin", child.material.shader.name);

            ShaderTools.ChangeMat(root.gameObject, skin);
            // The root gets a copy rather than the passed material itself, and that copy still
            // carries the root's texture, not the child's.
            Assert.NotSame(skin, root.material);
            Assert.Same(Shader.Find("J11/Skin"), root.material.shader);
            Assert.Same(first, root.material.GetTexture("_MainTex"));
            Assert.Same(second, child.material.GetTexture("_MainTex"));
        }

        [Fact]
        public void ChangeMat2ReplacesOnlyTheIndexedSlot()
        {
            Material kept = new Material(new Shader("J11/Base")), third = new Material(new Shader("J11/Base"));
            Renderer renderer = Part("J11Slots", null, kept, new Material(new Shader("J11/Base")), third);
            Material single = new Material(new Shader("J11/Base"));
            Renderer child = Part("J11SlotsChild", renderer.gameObject, single);
            Material glow = new Material(new Shader("J11/Glow"));

            ShaderTools.ChangeMat2(renderer.gameObject, glow, 1);
            Assert.Same(kept, renderer.materials[0]);
            Assert.NotSame(glow, renderer.materials[1]);
            Assert.Equal("J11/Glow", renderer.materials[1].shader.name);
            Assert.Same(third, renderer.materials[2]);
            // The child's single slot is left as it was by the indexed call.
            Assert.Equal(new[] { single }, child.materials);

            // Without an index the whole array is replaced by one copy of glow, so the three slots
            // collapse to one.
            ShaderTools.ChangeMat2(renderer.gameObject, glow);
            Assert.Single(renderer.materials);
            Assert.Equal("J11/Glow", renderer.material.shader.name);
        }
    }
}
