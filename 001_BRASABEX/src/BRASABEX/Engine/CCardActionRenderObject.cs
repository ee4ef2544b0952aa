/*
 * Sets up the back of an action card: it picks a back texture by id and writes it, plus one or two
 * digit textures for a number, into a fresh copy of the back material.
 */
using UnityEngine;
using BRASABEX.Engine;

namespace BRASABEX.Engine
{
    public class CCardActionRenderObject : CRenderObject
    {
        /// <summary>
        /// Static, so SetCustomCardBack changes the back for every instance's next updateMat4Card.
        /// </summary>
        static string bgPath = "custom_card_empty_back_0";
        static string _BackGround = "_BackGroundTex";
        static string _Num1Tex = "_Num1Tex";
        static string _Num2Tex = "_Num2Tex";

        [SerializeField]
        private MeshRenderer cardBack;

        public void SetCustomCardBack(int texId)
        {
            bgPath = "custom_card_empty_back_" + texId;
        }
        public void updateMat4Card(int num)
        {
            Texture bgTex = CardResManager.Inst().GetTexture(bgPath);
            

            Material loadMat = cardBack.material;
            Material cloneMat = new Material(loadMat);
            cloneMat.SetTexture(_BackGround, bgTex);

            // For 27, num2 is 2 and num1 is 7, so the offsets are -0.2 and 0.2 and _NumUV is
            // (1,1,0,0); for 7, the offset stays 0 and _NumUV is (1,0,0,0).
            int num2 = (num / 10);
            int num1 = (num % 10);

            Texture numTex = CardResManager.Inst().GetTexture(num1.ToString());
            cloneMat.SetTexture(_Num1Tex, numTex);

            float offset = 0;
            if (num2 > 0)
            {
                offset = 0.2f;
                cloneMat.SetTexture(_Num2Tex, CardResManager.Inst().GetTexture(num2.ToString()));
            }

            cloneMat.SetTextureOffset(_Num1Tex, new Vector2(-1 * offset, 0));
            cloneMat.SetTextureOffset(_Num2Tex, new Vector2(offset, 0));

            cloneMat.SetVector("_NumUV", new Vector4(1, 1 * ((num2 > 0) ? 1 : 0), 0, 0));
           cardBack.material = cloneMat;
           UnityEngine.Object.Destroy(loadMat);
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }
}
