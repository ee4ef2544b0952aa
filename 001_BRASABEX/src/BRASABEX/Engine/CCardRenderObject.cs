/*
 * Drives a card model's look: back and front textures, back shader and render queue, a front color
 * factor, an edge style for hand or table, and blend-shape bends. When the skinned cardMesh is
 * assigned, its material slots are used: slot 0 for the back, 1 for the front and 2 for the edge
 * style. Without it, the separate cardFront and cardBack renderers take the texture, shader and
 * queue changes, the mode methods do nothing, and the bend methods need cardMesh.
 */
using UnityEngine;
using BRASABEX.Engine;

namespace BRASABEX.Engine
{
    public class CCardRenderObject : CRenderObject
    {
        static string _BackGround = "_BackGroundTex";
        static string _DecoTex1 = "_DecoTex1";

        /// <summary>
        /// Static, so the last back id chosen is shared by every card.
        /// </summary>
        static string bgPath = "custom_card_back_face_0";
        static string _Top = "_Top";
        static string _Edge = "_Edge";
        static string _BTopMode = "_BTopMode";


        [SerializeField]
        private MeshRenderer cardFront;
        [SerializeField]
        private MeshRenderer cardBack;

        [SerializeField]
        private SkinnedMeshRenderer cardMesh;
        public void SetCustomCardBack(int texId)
        {
            bgPath = "custom_card_back_face_" + texId;
            Texture bgTex = CardResManager.Inst().GetTexture(bgPath);
            if (cardMesh != null)
            {
                // Reading materials gives this renderer its own material instances, so edits here
                // do not reach other cards sharing the asset; the array is then assigned back.
                Material[] materials = cardMesh.materials;
                Material cloneMat = materials[0];
                cloneMat.SetTexture(_BackGround, bgTex);
                cardMesh.materials = materials;
            }
            else
            {
                // Without cardMesh, the renderer's own back material instance takes the texture and
                // is assigned back.
                Material cloneMat = cardBack.material;
                cloneMat.SetTexture(_BackGround, bgTex);
                cardBack.material = cloneMat;
            }

        }
        public void SetCardBackRenderQueue(int idx)
        {
            if (cardMesh != null)
            {
                Material[] materials = cardMesh.materials;
                Material cloneMat = materials[0];
                // The queue is 3000 plus idx, e.g. idx 4 gives 3004, so a card with a larger idx
                // draws after one with a smaller idx.
                cloneMat.renderQueue = 3000 + idx;
                cardMesh.materials = materials;
            }
            else
            {
                cardBack.material.renderQueue = 3000 + idx;
            }
        }

        public void SetCardBackShader(string shaderName)
        {
            Texture bgTex = null;
            if (cardMesh != null)
            {
                Material[] materials = cardMesh.materials;
                Material cloneMat = materials[0];
                // The back texture is read before the shader swap and written again after it, so
                // the card keeps its back across the change.
                bgTex = cloneMat.GetTexture(_BackGround);
                cloneMat.shader = Shader.Find(shaderName);
                cloneMat.SetTexture(_BackGround, bgTex);
                cardMesh.materials = materials;
            }
            else
            {
                bgTex = cardBack.material.GetTexture(_BackGround);
                cardBack.material.shader = Shader.Find(shaderName);
                cardBack.material.SetTexture(_BackGround, bgTex);
            }
        }

        public void ColorFactor(float factor)
        {
            if (cardMesh != null)
            {
                Material[] materials = cardMesh.materials;
                // The factor goes to the front material: slot 1 on the skinned mesh, or cardFront
                // otherwise.
                Material cloneMat = materials[1];
                cloneMat.SetFloat("_ColorFactor", factor);
                cardMesh.materials = materials;

            }
            else
            {
                cardFront.material.SetFloat("_ColorFactor", factor);
            }
        }

        


        /// <summary>
        /// Hand style: top and edge colors are black at 0.4 alpha and _BTopMode is 1.
        /// </summary>
        public void HandCardMode()
        {
            if (cardMesh != null)
            {
                Material[] materials = cardMesh.materials;
                Material material = materials[2];
                material.SetColor(_Top, new Color(0, 0, 0, 0.4f));
                material.SetColor(_Edge, new Color(0, 0, 0, 0.4f));
                material.SetFloat(_BTopMode,1);
                cardMesh.materials = materials;
            }
        }
        /// <summary>
        /// Table style: an opaque black edge and _BTopMode 0; _Top keeps whatever value it had,
        /// e.g. from HandCardMode.
        /// </summary>
        public void DropCardMode()
        {
            if (cardMesh != null)
            {
                Material[] materials = cardMesh.materials;
                Material material = materials[2];
                material.SetColor(_Edge, new Color(0, 0, 0, 1));
                material.SetFloat(_BTopMode, 0);
                cardMesh.materials = materials;
            }
        }

        /// <summary>
        /// Both textures are loaded by name first, then written to the front: to slot 1 in place on
        /// the skinned mesh, or to the cardFront renderer's own material instance.
        /// </summary>
        public void UpdateMat4Card(string cardFrontBg, string cardFrontContent)
        {
            Texture bgTex = CardResManager.Inst().GetTexture(cardFrontBg);
            Texture funTex = CardResManager.Inst().GetTexture(cardFrontContent);
            if (cardMesh != null)
            {
                Material[] materials = cardMesh.materials;
                Material cloneMat = materials[1];
                cloneMat.SetTexture(_BackGround, bgTex);
                cloneMat.SetTexture(_DecoTex1, funTex);
                cardMesh.materials = materials;
            }
            else
            {

                Material cloneMat = cardFront.material;
                cloneMat.SetTexture(_BackGround, bgTex);
                cloneMat.SetTexture(_DecoTex1, funTex);
                cardFront.material = cloneMat;
            }
        }


        /// <summary>
        /// Inner and outer bends use blend shapes 0 and 1 and exclude each other, since setting one
        /// zeroes the other.
        /// </summary>
        public void SetInnerBend(int s)
        {
            cardMesh.SetBlendShapeWeight(0, s);
            cardMesh.SetBlendShapeWeight(1, 0);
        }
        public void SetOuterBend(int s)
        {
            cardMesh.SetBlendShapeWeight(0, 0);
            cardMesh.SetBlendShapeWeight(1, s);
        }
        /// <summary>
        /// Sets or reads any blend shape by index k directly, without zeroing the others.
        /// </summary>
        public void SetBlendSharp( int k,float v)
        {
            cardMesh.SetBlendShapeWeight(k, v);
        }
        public float GetBlendSharp(int k)
        {
            return cardMesh.GetBlendShapeWeight(k);
        }
        /// <summary>
        /// Zeroes blend shapes 0 through 6, covering both bends and the further indexes that
        /// SetBlendSharp can set.
        /// </summary>
        public void ReSetBend()
        {

            if (cardMesh != null)
            {
                cardMesh.SetBlendShapeWeight(0, 0);
                cardMesh.SetBlendShapeWeight(1, 0);
                cardMesh.SetBlendShapeWeight(2, 0);
                cardMesh.SetBlendShapeWeight(3, 0);
                cardMesh.SetBlendShapeWeight(4, 0);
                cardMesh.SetBlendShapeWeight(5, 0);
                cardMesh.SetBlendShapeWeight(6, 0);
            }
        }




        public override void Destroy()
        {
            base.Destroy();
        }



      
    }
}
