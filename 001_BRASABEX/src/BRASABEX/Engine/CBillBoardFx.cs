/*
 * Each frame turns this object so its forward axis points back toward the main camera, flattened
 * to horizontal when mFixY is set so it only yaws.
 */
using UnityEngine;

using BRASABEX.Engine;

namespace BRASABEX.Engine
{
	class CBillBoardFx : MonoBehaviour 
	{

        public bool mFixY = true;

        // Update is called once per frame
        void Update () 
		{
            Camera main = CMainCamera.Main;
			if ( main != null && main)
			{
                Vector3 forward = -main.transform.forward;
                if(mFixY)
                    forward.y = 0f;
                transform.rotation = Quaternion.LookRotation(forward);
			}
		}
	}
}
