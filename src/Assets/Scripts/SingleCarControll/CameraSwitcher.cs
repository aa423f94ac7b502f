/*
 * Cycles the attached camera rig through three views, one per call to cameradon, counting in
 * deger: first a 180-degree turn, then a turn back plus a local shift with stiff rotation damping,
 * then the shift undone and deger reset so the fourth call starts over.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraSwitcher : MonoBehaviour
{
	public CamSmoothFollow camSmoothFollow;
	public int deger = -1;

	public virtual void  cameradon()
	{
        deger++;
        if (deger == 0)
		{
            transform.Rotate(0, 180, 0);
			
            camSmoothFollow.rotationDamping = 5;
            Debug.Log(deger);
        }
        if (deger == 1)
		{
            transform.Rotate(0, 180, 0);
			
			transform.Translate(-0.5f, -1.9f,5.68f);
            camSmoothFollow.rotationDamping = 150;
			
            Debug.Log(deger);
        }

        if (deger == 2)
        {
			// Undoes the state-1 offset in the same local orientation, so the rig ends where it
			// began.
			transform.Translate(0.5f, 1.9f, -5.68f);
			
			
            camSmoothFollow.rotationDamping = 5;
            Debug.Log(deger);
            deger = -1;
		}

    }

}
